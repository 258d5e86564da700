/*
 * Hosts the result dialogs for a round (win, loss, out of coin, level up, bought coin and help)
 * and shows one at a time. Each show method first calls hideAllPanel, which activates this object
 * and switches every child panel off. It then turns one panel on and hands the data to that
 * panel's component. Win and loss results set isShowing, and Update then dismisses them through
 * the menu after three seconds or on any key press.
 */
using UnityEngine;

public class Menu_GameResult : MonoBehaviour {

    public Panel_menu menu;
    public GameObject panel_win;
    public GameObject panel_lost;
    public GameObject panel_outCoin;
    public GameObject panel_lv_up;
    public GameObject panel_bought;
    public GameObject panel_help;

    /// <summary>
    /// Set only by the win and loss show methods and cleared in hideResultPanel; the other show
    /// methods leave it as it is.
    /// </summary>
    bool isShowing;
    float waitTime;
	
	// Update is called once per frame
    void Update()
    {
        if(isShowing)
        {
            waitTime += Time.deltaTime;
            // waitTime counts seconds since its last reset, so a result stays for just over three
            // seconds unless a key is pressed first.
            if (waitTime > 3)
            {
                hideResultPanel();
            }
            else if (Input.anyKeyDown)
            {
                hideResultPanel();
            }
        }
	}

    void hideResultPanel()
    {
        // Reset here so the next win or loss result starts its three-second wait from zero.
        waitTime = 0;
        isShowing = false;
        menu.clickResultPanel();
    }

    public void clickLvDialog()
    {
        this.gameObject.SetActive(false);
    }

    public void clickOutCoinDialog()
    {
        this.gameObject.SetActive(false);
    }

    public void showHelp()
    {
        FlurryAgent.Instance.logEvent(FlurryAgent.EvenOpenHelpScreen);
        hideAllPanel();
        panel_help.SetActive(true);
        Menu_GameResult_Help gr = panel_help.GetComponent<Menu_GameResult_Help>();
        gr.show();
    }
    public void closeResult()
    {
        // The menu is told first, then the whole result object is hidden along with every panel in
        // it.
        menu.closeResult();
        this.gameObject.SetActive(false);
    }
    

    public void showBoughtCoin(int coin)
    {
        hideAllPanel();
        panel_bought.SetActive(true);
        Menu_GameResult_BoughtCoin bc = panel_bought.GetComponent<Menu_GameResult_BoughtCoin>();
        bc.showCoin(coin);
    }

    public void showOutCoinPanel()
    {
        hideAllPanel();
        Debug.Log("showOutCoinPanel");
        panel_outCoin.SetActive(true);
    }

    public void show_Lv_UP(int nextLv, int nextExp, int bonus)
    {
        hideAllPanel();
        Debug.Log("show_Lv_UP");
        panel_lv_up.SetActive(true);
        Menu_GameResult_Lv_up lvup = panel_lv_up.GetComponent<Menu_GameResult_Lv_up>();
        lvup.show(nextLv,nextExp, bonus);
    }

    public void showWinResult(int exp, int coin)
    {
        isShowing = true;
        hideAllPanel();
        panel_win.SetActive(true);
        Menu_GameResult_Win win = panel_win.GetComponent<Menu_GameResult_Win>();
        win.show(exp, coin);
    }

    public void showLostResult(int exp)
    {
        isShowing = true;
        hideAllPanel();
        panel_lost.SetActive(true);
        Menu_GameResult_Lost lost = panel_lost.GetComponent<Menu_GameResult_Lost>();
        lost.show(exp);
    }

    public void showResult(bool isWin, int exp)
    {
        // A result with no coins, such as a loss or a win paying nothing, passes coin 0.
        showResult(isWin, exp, 0);
    }
    public void showResult(bool isWin, int exp, int coin)
    {
        isShowing = true;
        if (isWin)
        {
            hideAllPanel();
            panel_win.SetActive(true);
            Menu_GameResult_Win win = panel_win.GetComponent<Menu_GameResult_Win>();
            win.show(exp, coin);
        }
        else
        {
            hideAllPanel();
            panel_lost.SetActive(true);
            Menu_GameResult_Lost lost = panel_lost.GetComponent<Menu_GameResult_Lost>();
            lost.show(exp);
        }
    }

    void hideAllPanel()
    {
        // Activating this object here lets any show method open a panel even after closeResult or
        // a dialog click has hidden the whole result object.
        this.gameObject.SetActive(true);
        panel_help.SetActive(false);
        panel_win.SetActive(false);
        panel_lost.SetActive(false);
        panel_outCoin.SetActive(false);
        panel_lv_up.SetActive(false);
        panel_bought.SetActive(false);
    }
}
