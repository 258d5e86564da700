/*
 * Controls the Macau match-3 scratch room. Awake points the menu's parentScene at LobbyMacau.
 * Start builds a Match3_Nine from the macau_match3 parameters and deals the first round. Each
 * round must be approved by menu.newGame; it deals nine cards onto the labels tagged c1 and is
 * scored once through checkGame, which reports the whole-number win to the menu.
 */
using UnityEngine;
using System.Collections;

public class View_Macau_Match3 : MonoBehaviour {

	UILabel lbresult;
	GameObject[] arr_gameobjec_lb;
	
	public GameObject panel_gameResult;
	public GameObject go_scrath;
	public GameObject go_scrath_blind;
	public Panel_menu menu;
	
	public ArrayList arr_card;
	public Match3 brain;
	
	bool ischeck;
	bool isNewGame;
	
	void Awake(){
		menu.parentScene = SceneName.LobbyMacau;
	}
	
	void Start () {
		initView();
		newGame();
	}
	
	void Update () {
	
	}

	//functions
	void initView(){
		XMLParameterReader reader = new XMLParameterReader();
		string arrayAllMoney = reader.getParameter("macau_match3", "arrAllMoney");
		string arrayAllPercentage = reader.getParameter("macau_match3", "arrAllFlex");
		brain = new Match3_Nine(arrayAllMoney,arrayAllPercentage);
		arr_gameobjec_lb = GameObject.FindGameObjectsWithTag("c1");
	}
	
	void newGame(){
		
		// If the menu refuses, the previous round's cards and flags stay as they were.
		if(!menu.newGame(SceneName.Room_Macau_Match3)){
			menu.showOutCoinPanel();
			return;
		}
		
		isNewGame = true;
		ischeck = false;
		
		go_scrath.SetActive(false);
		go_scrath_blind.GetComponent<sgPainter>().ReStart ();
		
		arr_card = brain.newCardList();
		
		// Needs at least nine objects tagged c1; label i shows card i.
		for(int i=0;i<9;i++){
			
			GameObject go = arr_gameobjec_lb[i];
			
			UILabel lb = go.GetComponent<UILabel>();
			
			BaseMatch3Card card = (BaseMatch3Card)arr_card[i];
			lb.text = "$" + card.money;
		}
	}
	
	void checkGame(){
		
		// isNewGame stays false until a round is dealt. ischeck blocks scoring a round twice until
		// newGame clears it.
		if(!isNewGame)
			return;
		
		if(ischeck)
			return;
		
		ischeck = true;
		
		menu.checkgame();
		
		// The result is truncated to int: a total of 2.5 reports 2, and anything under 1 counts as
		// no win.
		int game_result = (int)brain.GameResults(arr_card);
		
		if(game_result>0){
			menu.GameResult(true,game_result);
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
