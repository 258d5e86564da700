/*
 * Shows a win's coin amount as atlas digit sprites, right-aligned at pos_coin. The same drawing
 * can put the experience figure at pos_exp, and every created sprite is tracked in temp_nums for
 * clearing.
 */
using UnityEngine;
using System.Collections.Generic;

public class Menu_GameResult_Win : MonoBehaviour
{

    public Transform pos_exp;
    public Transform pos_coin;

    public UIAtlas altas;
    public List<GameObject> temp_nums;
    void Awake()
    {
        temp_nums = new List<GameObject>();
    }
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void show(int exp, int coin)
    {
        // Clears old digits first because showNum adds to temp_nums without clearing; the exp
        // argument is not drawn here.
        clearNum();
        showCoin(coin);
    }

    public void showCoin(int Coin)
    {
        showNum(Coin, pos_coin);
    }
    public void showExp(int exp)
    {
        showNum(exp, pos_exp);
    }

    void clearNum()
    {
        int n = temp_nums.Count;
        for (int i = 0; i < n; i++)
        {
            // n is read first because each RemoveAt(0) shrinks the list.
            Destroy(temp_nums[0]);
            temp_nums.RemoveAt(0);
        }
    }

    public void showNum(int Coin, Transform startTran)
    {
        char[] nums = Coin.ToString().ToCharArray();
        Vector3 startPos = startTran.localPosition;
        for (int i = nums.Length - 1; i >= 0; i--)
        {


            // Each digit sits 28 units further left than the one after it, e.g. 42 puts the 2 at
            // the start x and the 4 at x-28.
            Vector3 newPos = new Vector3(startPos.x - 28 * (nums.Length - 1 - i), startPos.y, startPos.z);

            string spriteName = nums[i] + "_red";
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
