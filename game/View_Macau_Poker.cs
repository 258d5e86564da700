/*
 * Drives one poker table scene. Each new game asks the menu to start a round and builds an
 * SGRPoker from parameters read out of XML. It then paints the two five-card hands into the
 * sprites tagged c1 and c2 and writes the prize into the total label. Check reveals the outcome to
 * the menu once per game, Next deals again, and Back loads the City scene.
 */
using UnityEngine;

public class View_Macau_Poker : MonoBehaviour {

    public GameObject panel_gameResult;
    public GameObject go_scrath;
    public GameObject go_scrath_blind;
    
    public Panel_menu menu;
    GameObject[] makers;
    GameObject[] handcards;
    UILabel lbtotal;

    SGRPoker sgrPoker;
    bool isCheck,isNewGame;
	// Use this for initialization
    void Awake()
    {
        // Set in Awake so the value is in place before any Start runs; Start sets it again after
        // newGame.
        menu.parentScene = SceneName.LobbyMacau;
    }
	void Start () {
        initView();
        
        newGame();
        menu.parentScene = SceneName.LobbyMacau;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void initView()
    {
        makers = GameObject.FindGameObjectsWithTag("c1");
        handcards = GameObject.FindGameObjectsWithTag("c2");
        lbtotal = GameObject.FindGameObjectWithTag("lbTotal").GetComponent<UILabel>();
    }

    void newGame()
    {
        // When menu.newGame refuses, the out-of-coin panel shows, and the previous hand, flags and
        // scratch layer stay as they were.
        if (!menu.newGame(SceneName.Room_Macau_Poker))
        {
            menu.showOutCoinPanel();
            return;
        }
        isNewGame = true;
        isCheck = false;
        go_scrath.SetActive(false);
        go_scrath_blind.GetComponent<sgPainter>().ReStart();
        XMLParameterReader xmlReader = new XMLParameterReader();
        string arrAllMoney = xmlReader.getParameter("macau_poker", "arrAllMoney");
        string arrAllFlex =xmlReader.getParameter("macau_poker", "arrAllFlex");
        sgrPoker = new SGRPoker(arrAllMoney, arrAllFlex);

        // Each hand always has five cards, so at least five objects must carry each tag.
        for (int i = 0; i < sgrPoker.maker_cards.Count; i++)
        {
            UISprite usp = makers[i].GetComponent<UISprite>();
            usp.spriteName = sgrPoker.maker_cards[i].NameString();
            
        }
        for (int i = 0; i < sgrPoker.hand_cards_one.Count; i++)
        {
            UISprite usp = handcards[i].GetComponent<UISprite>();
            
            usp.spriteName = sgrPoker.hand_cards_one[i].NameString();
        }
        lbtotal.text = "$" + sgrPoker.result.money.ToString();
    }

    void checkGame()
    {
        // Both guards make a check count once per dealt game; isNewGame stays true after the first
        // successful deal.
        if (!isNewGame)
        {
            return;
        }
        if (isCheck)
        {
            return;
        }
        isCheck = true;
        menu.checkgame();
        if (sgrPoker.result.isWin)
        {
            // The cast drops the fraction, e.g. money 12.9 pays 12 coins.
            int coin = (int)sgrPoker.result.money;
            menu.GameResult(true, coin);
        }
        else
        {
            menu.GameResult(false, 0);
        }
    }
    public void btnBackClick()
    {
        GM.LoadScenes(SceneName.City);
    }
    public void btnCheckClick()
    {
        checkGame();
    }
    public void btnNextClick()
    {
        newGame();
    }
}
