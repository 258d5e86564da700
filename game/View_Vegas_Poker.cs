/*
 * Runs the poker scratch card for the Vegas lobby. Start caches the tagged card objects and then
 * deals. Each accepted newGame hides go_scrath, restarts the blind layer and builds an SGRPoker
 * from the "vegas_poker" settings. It then names the sprites after the cards and shows the total,
 * and checkGame reports the result once per card.
 */
using UnityEngine;

public class View_Vegas_Poker : MonoBehaviour {
    public GameObject panel_gameResult;
    public GameObject go_scrath;
    public GameObject go_scrath_blind;
	public Panel_menu menu;
	SGRPoker sgrPoker;

	GameObject[] makers;
	GameObject[] handcards;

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



	void initView(){
		// newGame indexes these arrays by card position, so each must hold at least as many
		// objects as its card list.
		makers = GameObject.FindGameObjectsWithTag("c1");
		handcards = GameObject.FindGameObjectsWithTag("c2");

	}
    void newGame() {
        if (!menu.newGame(SceneName.Room_Vegas_Poker)) {
            menu.showOutCoinPanel();
            return;
        }
        isNewGame = true;
        isCheck = false;
        go_scrath.SetActive(false);
        go_scrath_blind.GetComponent<sgPainter>().ReStart();
        XMLParameterReader xreader = new XMLParameterReader();
        string arrAllMoney = xreader.getParameter("vegas_poker", "arrAllMoney");
        string arrAllFlex = xreader.getParameter("vegas_poker", "arrAllFlex");
        sgrPoker = new SGRPoker(arrAllMoney, arrAllFlex);

		for (int i = 0; i < sgrPoker.maker_cards.Count; i++) {
			UISprite sp = makers[i].GetComponent<UISprite>();
			sp.spriteName = sgrPoker.maker_cards[i].NameString();
		}

		for (int i = 0; i < sgrPoker.hand_cards_one.Count; i++) {
			UISprite sp = handcards[i].GetComponent<UISprite>();
			sp.spriteName = sgrPoker.hand_cards_one[i].NameString();
		}

        // The label is looked up on every deal, so a label tagged "lbTotal" must exist whenever
        // newGame runs.
        UILabel lbtotal = GameObject.FindGameObjectWithTag("lbTotal").GetComponent<UILabel>();
        lbtotal.text = "$" + sgrPoker.result.money.ToString();
    }
    void checkGame() {
        if (!isNewGame) return;
        // This allows a single check per dealt card; newGame resets the flag.
        if (isCheck) return;
        isCheck = true;
        menu.checkgame();
        if (sgrPoker.result.isWin) {
            int win = (int)sgrPoker.result.money;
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
