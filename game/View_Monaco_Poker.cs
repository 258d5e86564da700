/*
 * Runs the poker scratch card for the Monaco lobby. initView caches the dealer and hand card
 * objects and the total label by tag. Each newGame, once the menu accepts it, builds an SGRPoker
 * from the "monaco_poker" settings, names the sprites after its cards and shows its money.
 * checkGame hands the stored result to the menu once per card.
 */
using UnityEngine;

public class View_Monaco_Poker : MonoBehaviour {
    public GameObject panel_gameResult;
    public GameObject go_scrath_blind;
	public Panel_menu menu;

	GameObject[] makers;
	GameObject[] handcards;
    UILabel lbtotal;
    SGRPoker sgrPoker;
	bool isCheck;
    bool isNewGame;
	// Use this for initialization
	void Awake() {
        menu.parentScene = SceneName.LobbyMonaco;
	}
	void Start () {
		initView();
		newGame();
	}
	// Update is called once per frame
	void Update () {
	
	}
	void initView(){
		// initView has to run before newGame, as Start ensures, because newGame indexes these
		// arrays. Each array must hold at least as many objects as its matching card list.
		makers = GameObject.FindGameObjectsWithTag("c1");
		handcards = GameObject.FindGameObjectsWithTag("c2");
		lbtotal = GameObject.FindGameObjectWithTag ("lbTotal").GetComponent<UILabel>(); 
	}
    void newGame() {
        if (!menu.newGame(SceneName.Room_Monaco_Poker)) {
            menu.showOutCoinPanel();
            return;
        }
        isNewGame = true;
		isCheck = false;
        go_scrath_blind.GetComponent<sgPainter>().ReStart();
        menu.ScratherEffect(true);
        XMLParameterReader xreader = new XMLParameterReader();
        string arrAllMoney = xreader.getParameter("monaco_poker", "arrAllMoney");
        string arrAllFlex = xreader.getParameter("monaco_poker", "arrAllFlex");
        sgrPoker = new SGRPoker(arrAllMoney, arrAllFlex);

        for (int i = 0; i < sgrPoker.maker_cards.Count; i++) {
            UISprite sp = makers[i].GetComponent<UISprite>();
            sp.spriteName = sgrPoker.maker_cards[i].NameString();
        }

        for (int i = 0; i < sgrPoker.hand_cards_one.Count; i++) {
            UISprite sp = handcards[i].GetComponent<UISprite>();
            sp.spriteName = sgrPoker.hand_cards_one[i].NameString();
        }

        // The prize total is written at deal time, before the player checks.
        lbtotal.text = "$" + sgrPoker.result.money.ToString();
    }
    void checkGame() {
        if (!isNewGame) return;
        if (isCheck) return;
        isCheck = true;
        menu.checkgame();

        if (sgrPoker.result.isWin) {
            // The cast to int drops any fractional part of the amount.
            int win = (int)sgrPoker.result.money;
            menu.GameResult(true,win);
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
