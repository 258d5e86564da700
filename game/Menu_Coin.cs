/*
 * Shows the user's coin total from the menu. When coins change, it spawns a floating label beside
 * the total that shows the amount and then removes itself.
 */
using UnityEngine;

public class Menu_Coin : MonoBehaviour
{

    public UILabel lbcoin;
    public Panel_menu menu;

	// Use this for initialization
    void Start()
    {
        updateView();
	}
	
	// Update is called once per frame
    void Update()
    {
	}

    public void updateView()
    {
        // n0 adds group separators and no decimals, e.g. 12345 becomes 12,345 under an English
        // culture.
        lbcoin.text = menu.user.coin.ToString("n0");
    }
   
    public void updateViewAnimation(int Coin)
    {
        updateView();
        GameObject go_float_lb = (GameObject)Instantiate(Resources.Load("Prefab/prefab_Menu_Coin_Float_Lb"));
        // Setting parent keeps world scale, so localScale is reset to 1 below to size the label in
        // this object's space.
        go_float_lb.transform.parent = this.transform;
        go_float_lb.transform.localPosition = new Vector3(lbcoin.gameObject.transform.localPosition.x-100,
            lbcoin.gameObject.transform.localPosition.y, lbcoin.gameObject.transform.localPosition.z);
        go_float_lb.transform.localScale = new Vector3(1, 1, 1);
        UIFontSprite uifonts = go_float_lb.GetComponent<UIFontSprite>();
        uifonts.show(Coin,this.transform,true);

        Menu_Coin_Float_Label coin_float = go_float_lb.GetComponent<Menu_Coin_Float_Label>();
        coin_float.startFloat();
        //the label destory in this class(Menu_Coin_Float_Label)
    }

}
