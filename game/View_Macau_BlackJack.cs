/*
 * Runs a Macau blackjack scratch round: Start builds a BlackJack from the macau_black weights and
 * deals, the check button scores the dealt hands through Panel_menu.GameResult, and the next
 * button deals again after the menu charges the room cost.
 */
using UnityEngine;

public class View_Macau_BlackJack : MonoBehaviour {

	public GameObject panel_gameResult;
	public GameObject go_scrath_blind;
	
	private UILabel lbTotal;
	private ViewBJ_Hand hand_Total;
	private GameObject[] hands;
	
	private BlackJack bj;
	
	
	private bool isCheck = false;
	private bool isNewGame = false;
	
    public Panel_menu menu;
	
	void Awake()
	{
		menu.parentScene = SceneName.LobbyMacau;
	}
	
	// Use this for initialization
	void Start () {
		initView();
		newGame();
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	private void initView()
	{
		hand_Total = GameObject.FindGameObjectWithTag("lbTotal").GetComponent<ViewBJ_Hand>();
		// Hand views pair by position with bjd.Hands, which BlackJack.newGame fills with three
		// hands.
		hands = GameObject.FindGameObjectsWithTag("c1");
		XMLParameterReader reader = new XMLParameterReader();

		string arrAllMoney = reader.getParameter("macau_black","arrAllMoney");
		string arrAllFlex = reader.getParameter("macau_black","arrAllFlex");
		
		bj = new BlackJack(arrAllMoney ,arrAllFlex);
	}
	
	private void newGame()
	{
		if(!menu.newGame(SceneName.Room_Macau_BlackJack))
		{
			menu.showOutCoinPanel();
			return;
		}
		// isNewGame gates checking until a round is dealt; isCheck pays each round at most once.
		isNewGame = true;
		isCheck = false;
        
		go_scrath_blind.GetComponent<sgPainter>().ReStart();
		menu.ScratherEffect(true);
		
			
		BJ_GameData bjd = bj.newGame();
		
		
		// The dealer total is drawn as two cards on the view tagged lbTotal.
		hand_Total.showView(bjd.Total);
		
		for(int i=0;i<hands.Length ;i++)
		{
			GameObject go = hands[i];
			
			BJHand hand = bjd.Hands[i];
			ViewBJ_Hand createView = go.GetComponent<ViewBJ_Hand>();
			createView.showView(hand.Point,hand.moeny);
		}
	}
	
	private void checkGame()
	{
		if(!isNewGame)
		{
			return;
		}
		
		if(isCheck == true)
		{
			return;
		}
		
		isCheck = true;
		
		float addMoney = bj.checkGame();
		menu.checkgame();
        if (addMoney > 0)
			{	
				// The cast truncates, so a prize of 2.7 pays 2.
				int mon = (int)addMoney;
				menu.GameResult(true,mon);
			}else
			{
				menu.GameResult(false,0);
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
