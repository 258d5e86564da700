/*
 * Shows each Monaco game's entry cost and opens the chosen room through the menu; when entry is
 * refused, the out-of-coins panel is shown instead. Backing out from here goes to City.
 */
using UnityEngine;

public class View_Lobby_Monaco : MonoBehaviour {
	public Panel_menu menu;
	public Menu_GameResult gameresult;

	public UILabel lb_bj;
	public UILabel lb_poker;
	public UILabel lb_match3;
	public UILabel lb_triple;
	// Use this for initialization
	void Start () {
		menu.parentScene=SceneName.City;
		XMLParameterReader reader = new XMLParameterReader();

		// The labels show the stored cost strings as they are, read from the sections c_parameter
		// writes, such as monaco_black/cost.
		lb_bj.text=reader.getParameter ("monaco_black","cost");
		lb_poker.text=reader.getParameter ("monaco_poker","cost");
		lb_match3.text=reader.getParameter ("monaco_match3","cost");
		lb_triple.text=reader.getParameter ("monaco_triple","cost");

	}

	//match3-19
	public void btnMatch3_NineClick(){
		// A false return from enterGame shows the out-of-coins panel instead of the room.
		if(!menu.enterGame(SceneName.Room_Monaco_Match3)){
			gameresult.showOutCoinPanel();
		}
	}
	public void btnBlackJackeClick(){
		if(!menu.enterGame(SceneName.Room_Monaco_BlackJack)){
			gameresult.showOutCoinPanel();
		}
	}
	public void btnPokerClick(){
		if(!menu.enterGame(SceneName.Room_Monaco_Poker)){
			gameresult.showOutCoinPanel();
		}
	}
	public void btnTriple3Click(){
		if(!menu.enterGame(SceneName.Room_Monaco_Triple3)){
			gameresult.showOutCoinPanel();
		}
	}


}
