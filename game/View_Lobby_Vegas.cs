/*
 * Shows each Vegas game's entry cost and opens the chosen room through the menu; when entry is
 * refused, the out-of-coins panel is shown instead. Backing out from here goes to City.
 */
using UnityEngine;

public class View_Lobby_Vegas : MonoBehaviour {
	public Panel_menu menu;
	public Menu_GameResult gameresult;

	public UILabel lb_bj;
	public UILabel lb_poker;
	public UILabel lb_match3;
	public UILabel lb_triple;
	void Start () {
		menu.parentScene=SceneName.City;
		XMLParameterReader reader = new XMLParameterReader();
		
		// The labels show the stored cost strings as they are, read from the sections c_parameter
		// writes, such as vegas_black/cost.
		lb_bj.text=reader.getParameter ("vegas_black","cost");
		lb_poker.text=reader.getParameter ("vegas_poker","cost");
		lb_match3.text=reader.getParameter ("vegas_match3","cost");
		lb_triple.text=reader.getParameter ("vegas_triple","cost");
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	//match3-19
	public void btnMatch3_NineClick(){
		// Unlike the other lobbies, the match3 button here opens the RoomMatch3_Nine_New scene.
		if(!menu.enterGame(SceneName.RoomMatch3_Nine_New)){
			gameresult.showOutCoinPanel();
		}
	}
	public void btnBlackJackeClick(){
		if(!menu.enterGame(SceneName.Room_Vegas_BlackJack)){
			gameresult.showOutCoinPanel();
		}
	}
	public void btnPokerClick(){
		if(!menu.enterGame(SceneName.Room_Vegas_Poker)){
			gameresult.showOutCoinPanel();
		}
	}
	public void btnTriple3Click(){
		if(!menu.enterGame(SceneName.Room_Vegas_Triple3)){
			gameresult.showOutCoinPanel();
		}
	}


}
