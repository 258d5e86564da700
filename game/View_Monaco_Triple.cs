/*
 * Runs the three-number scratch table for the Monaco lobby. newGame, called from Start and from
 * the next button, asks the menu to start the room, restarts the sgPainter on the blind layer and
 * turns the scratch effect on. It then builds an SGRTriple3 from the "monaco_triple" settings and
 * fills five rows of tagged labels. checkGame reports the result to the menu at most once per
 * dealt card.
 */
using UnityEngine;

public class View_Monaco_Triple : MonoBehaviour {
    public GameObject panel_gameResult;
    public GameObject go_scrath_blind;
	public Panel_menu menu;
	SGRTriple3 sgrTriple3;
	UILabel lbResult;
	UILabel lbMoney;
	bool isCheck;
    bool isNewGame;
	// Use this for initialization
    void Awake() {
        menu.parentScene = SceneName.LobbyMonaco;
    }
    void Start () {
		newGame();
	}
	// Update is called once per frame
	void Update () {
	
	}
    void newGame() {
        // A refused game only shows the out-of-coin panel; the previous card and both flags stay
        // unchanged.
        if (!menu.newGame(SceneName.Room_Monaco_Triple3))
        {
            menu.showOutCoinPanel();
            return;
        }
        isNewGame = true;
		isCheck = false;
        go_scrath_blind.GetComponent<sgPainter>().ReStart();
        menu.ScratherEffect(true);
        XMLParameterReader xreader = new XMLParameterReader();
        string arrAllMoney = xreader.getParameter("monaco_triple", "arrAllMoney");
        string arrAllFlex = xreader.getParameter("monaco_triple", "arrAllFlex");
        string arrSevenCount = xreader.getParameter("monaco_triple", "arrSevenCount");
        string arrSevenCountFlex = xreader.getParameter("monaco_triple", "arrSevenCountFlex");
        string arrwinHands = xreader.getParameter("monaco_triple", "arrwinHands");
        string arrwinHandsFlex = xreader.getParameter("monaco_triple", "arrwinHandsFlex");

        sgrTriple3 = new SGRTriple3(arrAllMoney, arrAllFlex, arrSevenCount,
            arrSevenCountFlex, arrwinHands, arrwinHandsFlex);

        for (int i = 0; i < 5; i++)
        {
            int tagLineNum = i + 1;
            // Each tag "c1" to "c5" needs at least three labels, and each tag "m1" to "m5" one
            // label, for the indexing and lookups below.
            GameObject[] goa = GameObject.FindGameObjectsWithTag("c" + tagLineNum);
            for (int j = 0; j < 3; j++)
            {
                GameObject gob = goa[j];
                UILabel lba = gob.GetComponent<UILabel>();
                lba.text = sgrTriple3.hands[i].points[j].ToString();
            }

            UILabel lbm = GameObject.FindGameObjectWithTag("m" + tagLineNum).GetComponent<UILabel>();
            lbm.text = "$" + sgrTriple3.hands[i].money.ToString();
        }
    }

    void checkGame() {
        // The two flags make this a no-op before the first deal and after the first check of each
        // card.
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
