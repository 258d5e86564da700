/*
 * Runs the three-number scratch table for the Vegas lobby. Each deal that the menu accepts hides
 * go_scrath, restarts the blind layer and builds an SGRTriple3 from the "vegas_triple" settings.
 * It then writes five rows of three numbers plus a prize to labels found by tag. checkGame passes
 * the stored win flag and truncated amount to the menu once per card.
 */
using UnityEngine;

public class View_Vegas_Triple : MonoBehaviour {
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
        menu.parentScene = SceneName.LobbyVegas;
    }
    void Start () {
		initView();
		newGame();
	}
	// Update is called once per frame
	void Update () {
	
	}
    void newGame() {

        // On refusal only the out-of-coin panel appears; the earlier card and flags are kept.
        if (!menu.newGame(SceneName.Room_Vegas_Triple3))
        {
            menu.showOutCoinPanel();
            return;
        }
        isNewGame = true;
		isCheck = false;
        go_scrath.SetActive(false);
        go_scrath_blind.GetComponent<sgPainter>().ReStart();
        XMLParameterReader xreader = new XMLParameterReader();
        string arrAllMoney = xreader.getParameter("vegas_triple", "arrAllMoney");
        string arrAllFlex = xreader.getParameter("vegas_triple", "arrAllFlex");
        string arrSevenCount = xreader.getParameter("vegas_triple", "arrSevenCount");
        string arrSevenCountFlex = xreader.getParameter("vegas_triple", "arrSevenCountFlex");
        string arrwinHands = xreader.getParameter("vegas_triple", "arrwinHands");
        string arrwinHandsFlex = xreader.getParameter("vegas_triple", "arrwinHandsFlex");

        sgrTriple3 = new SGRTriple3(arrAllMoney, arrAllFlex, arrSevenCount,
            arrSevenCountFlex, arrwinHands, arrwinHandsFlex);
        for (int i = 0; i < 5; i++)
        {
            int tagLineNum = i + 1;
            // Each tag "c1" to "c5" must mark at least three labels, and each tag "m1" to "m5" one
            // label.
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
	void initView(){
	}

    void checkGame() {
        if (!isNewGame) return;
        // A card can be checked once, and only after a successful deal.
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
