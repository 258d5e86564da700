/*
 * Draws a number as one atlas sprite per digit, right-aligned at a given position. It keeps the
 * created sprites so the next number replaces them.
 */
using UnityEngine;
using System.Collections.Generic;

public class Menu_GameResult_Lost : MonoBehaviour {

    public Transform pos_exp;
    public UIAtlas altas;
    public List<GameObject> temp_nums;

    void Awake()
    {
        // Replaces any list set in the inspector, so clearNum only destroys sprites this component
        // made.
        temp_nums = new List<GameObject>();
    }
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void show(int exp)
    {
    }

    void clearNum()
    {
        int n = temp_nums.Count;
        for (int i = 0; i < n; i++)
        {
            // Always removes the first entry; n is read before the loop because Count shrinks as
            // entries go.
            Destroy(temp_nums[0]);
            temp_nums.RemoveAt(0);
        }
    }

    public void showNum(int Coin, Transform startTran)
    {
        clearNum();
        char[] nums = Coin.ToString().ToCharArray();
        Vector3 startPos = startTran.localPosition;
        for (int i = nums.Length - 1; i >= 0; i--)
        {


            // Digits are placed from the last one leftward, 28 units apart. For 305, the 5 sits at
            // the start x, the 0 at x-28 and the 3 at x-56.
            Vector3 newPos = new Vector3(startPos.x - 28 * (nums.Length - 1 - i), startPos.y, startPos.z);

            string spriteName = nums[i] + "_black";
            GameObject go_num = addNum(spriteName, newPos);
            temp_nums.Add(go_num);
        }
    }

    GameObject addNum(string spriteName, Vector3 pos)
    {
        UISprite sp_num = NGUITools.AddSprite(gameObject, altas, spriteName);
        sp_num.gameObject.name = spriteName;
        sp_num.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        sp_num.transform.localPosition = pos;
        sp_num.MakePixelPerfect();

        return sp_num.gameObject;
    }
}
