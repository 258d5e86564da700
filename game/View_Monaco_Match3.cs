using UnityEngine;
using System.Collections;

/// <summary>
/// Nine-card match-three room for Monaco using the "monaco_match3" settings.
/// </summary>
public class View_Monaco_Match3 : MonoBehaviour {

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
	
	/// <summary>
	/// Parent scene is set early so menus see it in their Start.
	/// </summary>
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
		arr_gameobjec_lb = GameObject.FindGameObjectsWithTag("c1");
		XMLParameterReader reader = new XMLParameterReader();
		string arrayAllMoney = reader.getParameter("monaco_match3", "arrAllMoney");
		string arrayAllPercentage = reader.getParameter("monaco_match3", "arrAllFlex");
		brain = new Match3_Nine(arrayAllMoney,arrayAllPercentage);
	}
	
	void newGame(){
		
		// If the menu refuses, the board from the last round stays.
		if(!menu.newGame(SceneName.Room_Monaco_Match3)){
			menu.showOutCoinPanel();
			return;
		}
		
		isNewGame = true;
		ischeck = false;

		// Cover the cards and start the scratch effect before showing new values.
		go_scrath_blind.GetComponent<sgPainter>().ReStart ();
		menu.ScratherEffect( true);
		arr_card = brain.newCardList();
		
		// Needs nine labels tagged "c1" and nine cards.
		for(int i=0;i<9;i++){
			
			GameObject go = arr_gameobjec_lb[i];
			
			UILabel lb = go.GetComponent<UILabel>();
			
			BaseMatch3Card card = (BaseMatch3Card)arr_card[i];
			lb.text = "$" + card.money;
		}
	}
	
	void checkGame(){
		
		if(!isNewGame)
			return;
		
		// Second presses of check in one round do nothing.
		if(ischeck)
			return;
		
		ischeck = true;
		
		menu.checkgame();
		
		// The cast truncates: 1.75 pays 1, below 1 is a loss.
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
