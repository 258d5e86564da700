/*
 * Runs the Vegas blackjack scratch room with the same round flow as the Monaco room. The back
 * target is LobbyVegas, the BlackJack is built from the vegas_black parameters, and menu.newGame
 * checks Room_Vegas_BlackJack. Each approved round shows the total and one hand per c1-tagged
 * object, and checkGame pays it once.
 */
using UnityEngine;

public class View_Vegas_Blackjack : MonoBehaviour {
	
	public GameObject panel_gameResult;
	public GameObject go_scrath_blind;
	public Panel_menu menu;
	
	//Variable
	UILabel lbTotal;
	ViewBJ_Hand hand_Total;
	
	GameObject[] hands;
	
	//Brain
	BlackJack bj;
	bool isCheck;
	bool isNewGame;
	
	void Awake(){
		
		menu.parentScene = SceneName.LobbyVegas;
	}
	
	void Start () {
		initView();
		newGame();
	}
	
	void Update () {
	
	}
	
	//functions
	void initView(){
		hand_Total = GameObject.FindGameObjectWithTag("lbTotal").GetComponent<ViewBJ_Hand>();
		hands = GameObject.FindGameObjectsWithTag("c1");
		XMLParameterReader reader = new XMLParameterReader();
		string arrayAllMoney = reader.getParameter("vegas_black", "arrAllMoney");
		string arrayAllPercentage = reader.getParameter("vegas_black", "arrAllFlex");
		bj = new BlackJack(arrayAllMoney, arrayAllPercentage);
	}
	
	void newGame(){
		
		if(!menu.newGame(SceneName.Room_Vegas_BlackJack)){
			menu.showOutCoinPanel();
			return;
		}
		
		isNewGame = true;
		isCheck = false;
		
		go_scrath_blind.GetComponent<sgPainter>().ReStart ();
		menu.ScratherEffect( true);
		
		BJ_GameData gameData = bj.newGame();
		
		hand_Total.showView(gameData.Total);
		for (int i = 0; i < hands.Length; i++) {
			GameObject hand_Instane = hands[i];
			
			BJHand hand = gameData.Hands[i];
			
			ViewBJ_Hand viewBJ_Hand = hand_Instane.GetComponent<ViewBJ_Hand>();
			// Unlike the Monaco room, lbMoney is not set here; only showView receives the hand's
			// money.
			viewBJ_Hand.showView(hand.Point,hand.moeny);
		}
	}

	void checkGame(){
		// isNewGame false means no round has been dealt; isCheck true means this round was already
		// scored.
		if(!isNewGame)
			return;
		
		if(isCheck)
			return;
		
		isCheck = true;
		
		float game_result = bj.checkGame();
		
		menu.checkgame();
		
		if(game_result>0){
			// Fractions are dropped, so 1.5 pays 1.
			int result_value = (int)game_result;
			menu.GameResult(true,result_value);
		}else{
			menu.GameResult(false);
		}

	}
	
	//Button Event
	public void btnBackClick(){
		GM.LoadScenes(SceneName.City);
	}
	
	public void btnCheckClick(){
		checkGame();
	}

	public void btnNextClick () {
		newGame();
	}
}
