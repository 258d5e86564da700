/*
 * Draws an integer as a row of NGUI sprites from altas, one per character, named like 7_red, and
 * keeps them in temp_nums so the next show destroys them first.
 */
using UnityEngine;
using System.Collections.Generic;

[AddComponentMenu("NGUI/UI/Sprite (Basic)")]
[ExecuteInEditMode]
public class UIFontSprite : MonoBehaviour {
	
    //可以替换的Atlas
    public UIAtlas altas;
    
    //保存整数字符的容器
    public List<GameObject> temp_nums;    
    //要显示的Coin数字
    public int number;
    
    void Awake()
	{
        clearNum();
		temp_nums = new List<GameObject>();
	}
	
	// Use this for initialization
	void Start () {
	}
	
	public void show(int coin,Transform startTran,bool hasSign)
	{
		clearNum();
		showNum(coin,startTran,hasSign);
	}
	
	private void clearNum()
	{
		int num = temp_nums.Count;
		for(int i=0;i<num;i++)
		{
			// Always removing index 0 works because the count was read before the loop.
			Destroy(temp_nums[0]);
			temp_nums.RemoveAt(0);
		}
	}
	
	public void showNum(int Coin,Transform startTran,bool hasSign)
	{
		string temp = Coin.ToString();
		if(hasSign)
		{
			if(Coin >=0)
			{
				// Zero counts as positive and gets a plus sign too.
				temp = "+"+ temp;
			}else
			{
				temp = "-" + temp.TrimStart('-');
			}
			
		}
		char[] num = temp.ToCharArray();
		
		// Laid out right to left from startTran, 28 units apart: -25 puts 5 at x, 2 at x-28 and
		// the sign at x-56.
		for(int i  = num.Length-1;i>=0;i--)
		{
			Vector3 pos = startTran.localPosition;
			
			Vector3 pos2 = new Vector3(pos.x - 28* (num.Length-1 -i),pos.y,pos.z);
			
			string sprite = num[i].ToString()+"_red";
			
			GameObject go = addNum(sprite,pos2);
			
			temp_nums.Add(go);
		}
	}

	/// <summary>
	/// Create a new sprite with the specified name, sprite and add it to the scene.
	/// </summary>
	private GameObject addNum (string spriteName,Vector3 pos)
	{
		
		UISprite nguiSprite = NGUITools.AddSprite(gameObject, altas, spriteName);
        // The GameObject takes the sprite name, such as 3_red.
        nguiSprite.name = spriteName;
        
    	GameObject go = nguiSprite.gameObject;
    	
    	nguiSprite.transform.localScale = new Vector3(1f,1f,1f);
    	nguiSprite.transform.localPosition = pos;

    	nguiSprite.MakePixelPerfect();
    	
    	return go;
	}
}
