/*
 * Two-page help screen: show always opens the first page, and the arrow buttons swap the
 * background sprite and which arrow is visible. Close goes through the result panel, which tells
 * the menu and hides everything.
 */
using UnityEngine;

public class Menu_GameResult_Help : MonoBehaviour {

    public Menu_GameResult gr;
    public UISprite bg;
    public GameObject go_bth_to_left;
    public GameObject go_btn_to_right;

    public void show()
    {
        ToLeftBG();
    }

    public void ToRightBG()
    {
        bg.spriteName = "sample rulesscreen 2";
        go_btn_to_right.SetActive(false);
        go_bth_to_left.SetActive(true);
    }
    public void ToLeftBG()
    {
        bg.spriteName = "sample rulesscreen";
        go_btn_to_right.SetActive(true);
        go_bth_to_left.SetActive(false);
    }

    public void close()
    {
        gr.closeResult();
    }
}
