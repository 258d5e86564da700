/*
 * Drives the three-number scratch table for the Macau lobby. Awake sets the menu's parent scene,
 * Start deals the first card, and the next button deals again. newGame proceeds only when
 * menu.newGame accepts the room; it builds an SGRTriple3 from the "macau_triple" settings and
 * writes its five rows to labels found by tag. checkGame reports the stored result to the menu
 * once per card.
 */
using UnityEngine;

public class View_Macau_Triple : MonoBehaviour {
    public GameObject panel_gameResult;
    public GameObject go_scrath;
    public GameObject go_scrath_blind;
	public Panel_menu menu;

	SGRTriple3 sgrTriple3;
	UILabel lbResult;
	UILabel lbMoney;

	bool isCheck;
    bool isNewGame;

	// Use this for initialization
    void Awake() {
        menu.parentScene = SceneName.LobbyMacau;
    }
    void Start () {
		initView();
		newGame();
	}
	// Update is called once per frame
	void Update () {
	
	}
    void newGame() {

        // When the menu refuses, the out-of-coin panel is shown and the previous card, flags and
        // labels stay as they were.
        if (!menu.newGame(SceneName.Room_Macau_Triple3))
        {
            menu.showOutCoinPanel();
            return;
        }
        isNewGame = true;
		isCheck = false;
        go_scrath.SetActive(false);
        go_scrath_blind.GetComponent<sgPainter>().ReStart();
        XMLParameterReader xreader = new XMLParameterReader();
        string arrAllMoney = xreader.getParameter("macau_triple", "arrAllMoney");
        string arrAllFlex = xreader.getParameter("macau_triple", "arrAllFlex");
        string arrSevenCount = xreader.getParameter("macau_triple", "arrSevenCount");
        string arrSevenCountFlex = xreader.getParameter("macau_triple", "arrSevenCountFlex");
        string arrwinHands = xreader.getParameter("macau_triple", "arrwinHands");
        string arrwinHandsFlex = xreader.getParameter("macau_triple", "arrwinHandsFlex");

        sgrTriple3 = new SGRTriple3(arrAllMoney, arrAllFlex, arrSevenCount,
            arrSevenCountFlex,arrwinHands,arrwinHandsFlex);
        for (int i = 0; i < 5; i++) {
            int tagLineNum = i + 1;
            // Each tag "c1" to "c5" must mark at least three labels, and each tag "m1" to "m5" one
            // label, or the lookups fail.
            GameObject[] goa = GameObject.FindGameObjectsWithTag("c" + tagLineNum);
            for (int j = 0; j < 3; j++) {
                GameObject gob = goa[j];
                UILabel lba = gob.GetComponent<UILabel>();
                lba.text = sgrTriple3.hands[i].points[j].ToString();
            }

            UILabel lbm=GameObject.FindGameObjectWithTag("m"+tagLineNum).GetComponent<UILabel>();
            lbm.text = "$" + sgrTriple3.hands[i].money.ToString();
        }
    }
	void initView(){
	}

    void checkGame() {
        // Nothing happens before a card has been dealt. isCheck makes a second check on the same
        // card do nothing until newGame clears it.
        if (!isNewGame) return;

        if (isCheck) return;
        isCheck = true;
        menu.checkgame();
        
        if (sgrTriple3.result.isWin) {
            // The float total is truncated, so 12.7 is reported as 12.
            int win = (int)sgrTriple3.result.money;
            menu.GameResult(true, win);
        }
        else {
            menu.GameResult(false, 0);
        }
    }
    public void btnBackClick(){
		GM.LoadScenes(SceneName.City);
    }
    public void btnCheckClick() {
        checkGame();
    }
    public void btnNextClick() {
        newGame();
    }
}
