/*
 * Runs the Vegas match-3 scratch room with the same flow as the other match-3 rooms. Awake sets
 * the menu's parentScene to LobbyVegas, and Start reads the vegas_match3 parameters into a
 * Match3_Nine and deals. newGame asks the menu for a round in RoomMatch3_Nine_New, resets the
 * flags and deals nine cards onto the c1 labels. checkGame pays each round once.
 */
using UnityEngine;
using System.Collections;

public class View_Match3_Nine_UI_New: MonoBehaviour {

	public UILabel lbresult;
	public GameObject[] arr_gameobjec_lb;
	
	public GameObject panel_gameResult;
	public GameObject go_scrath;
	public GameObject go_scrath_blind;
	public Panel_menu menu;
	
	ArrayList arr_card;
	Match3 brain;
	
	float game_result;
	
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
		arr_gameobjec_lb = GameObject.FindGameObjectsWithTag("c1");
		XMLParameterReader reader = new XMLParameterReader();
		string arrayAllMoney = reader.getParameter("vegas_match3", "arrAllMoney");
		string arrayAllPercentage = reader.getParameter("vegas_match3", "arrAllFlex");
		brain = new Match3_Nine(arrayAllMoney,arrayAllPercentage);
	}
	
	void newGame(){
		
		// On refusal nothing is dealt, and the last round's cards and flags remain.
		if(!menu.newGame(SceneName.RoomMatch3_Nine_New)){
			menu.showOutCoinPanel();
			return;
		}
		
		isNewGame = true;
		isCheck = false;
		
		go_scrath.SetActive(false);
		go_scrath_blind.GetComponent<sgPainter>().ReStart ();
		
		arr_card = brain.newCardList();
		
		for(int i=0;i<9;i++){
			
			GameObject go = arr_gameobjec_lb[i];
			
			UILabel lb = go.GetComponent<UILabel>();
			
			BaseMatch3Card card = (BaseMatch3Card)arr_card[i];
			lb.text = "$" + card.money;
		}
	}
	
	void checkGame(){
		
		// Returns early if no round has been dealt yet or this round was already checked.
		if(!isNewGame)
			return;
		
		if(isCheck)
			return;
		
		isCheck = true;
		
		menu.checkgame();
		
		// This local hides the float field of the same name. The cast drops the fraction, so 0.75
		// reports as no win.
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
