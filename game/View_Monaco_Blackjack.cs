/*
 * Controls the Monaco blackjack scratch room. Start reads the monaco_black parameters into a
 * BlackJack. Each round approved by menu.newGame takes a BJ_GameData from bj.newGame and shows its
 * total on the object tagged lbTotal and one hand per object tagged c1. checkGame scores the round
 * once with bj.checkGame and reports the whole-number win to the menu.
 */
using UnityEngine;

public class View_Monaco_Blackjack : MonoBehaviour {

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
		menu.parentScene = SceneName.LobbyMonaco;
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
		string arrayAllMoney = reader.getParameter("monaco_black", "arrAllMoney");
		string arrayAllPercentage = reader.getParameter("monaco_black", "arrAllFlex");
		bj = new BlackJack(arrayAllMoney, arrayAllPercentage);
	}
	
	void newGame(){
		
		if(!menu.newGame(SceneName.Room_Monaco_BlackJack)){
			menu.showOutCoinPanel();
			return;
		}
		
		isNewGame = true;
		isCheck = false;
		
		go_scrath_blind.GetComponent<sgPainter>().ReStart ();
		menu.ScratherEffect( true);
		
		BJ_GameData gameData = bj.newGame();
		
		hand_Total.showView(gameData.Total);
		// Hands are indexed by the tagged objects, so gameData.Hands needs at least as many
		// entries as there are c1 objects.
		for (int i = 0; i < hands.Length; i++) {
			GameObject hand_Instane = hands[i];
			
			BJHand hand = gameData.Hands[i];
			
			ViewBJ_Hand viewBJ_Hand = hand_Instane.GetComponent<ViewBJ_Hand>();
			// The money text is set directly here and also passed to showView.
			viewBJ_Hand.lbMoney.text = "$" + hand.moeny;
			viewBJ_Hand.showView(hand.Point,hand.moeny);
		}
	}

	void checkGame(){
		if(!isNewGame)
			return;
		
		if(isCheck)
			return;
		
		isCheck = true;
		
		// bj.checkGame runs before menu.checkgame here, the reverse of the match-3 rooms.
		float game_result = bj.checkGame();
		
		menu.checkgame();
		
		if(game_result>0){
			// The cast truncates: 3.9 pays 3, and any result under 1 takes the no-win branch.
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
