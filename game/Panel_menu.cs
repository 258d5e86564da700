/*
 * Runs the menu shown inside a game room: it owns the player's c_user and c_bonus, charges a
 * round's cost read from the parameter XML, and books wins and losses as coins and experience. A
 * round goes newGame, which charges, then GameResult, which credits and sets isLvup, then
 * clickResultPanel, which pays a level-up bonus if one is pending. The cost field ties these
 * together, since the experience methods read the last value getGameCost returned. The scratch
 * layer is reached through the object tagged s2, which ScratherEffect looks up and caches in
 * paint.
 */
using UnityEngine;

public class Panel_menu : MonoBehaviourWeb_Menu
{
	public LVManage lv_manage;
	public Menu_Coin menu_coin;
	public Menu_GameResult gameResult;
	
	public c_user user;
	public c_bonus bonus;
	
	private int cost;
	private bool isLvup = false;
	
	public GameObject Prefab_Panel_Buy_Coin;
	
	public SceneName parentScene;
	
	private GameObject go_scrath;
	private sgPainter paint;
	private bool startScrath = false;
	
	public Menu_Game_Btn game_btn;
	
	
	void Awake()
	{
		// Created in Awake so that Start methods, such as LVManage's, can already read user.
		user = new c_user(bs);
		
		bonus = new c_bonus();
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// paint stays null until ScratherEffect first runs.
		if(paint != null && paint.isStartScrach)
		{
			startScratch();
		}
	}
	
	public bool enterGame(SceneName sn)
	{
		cost = getGameCost(sn);
		
		// enterGame only checks funds; coins are taken in newGame.
		if(user.coin - cost < 0)
		{
			return false;
		}	
		
		GM.LoadScenes(sn);
		return true;
	}
	
	public void showScratch()
	{
		if(paint != null)
		{
			ScratherEffect(true);
		}
	}
	
	public void hideScratch()
	{
		if(paint != null)
		{
			ScratherEffect(false);
		}
	}
	
	public bool newGame(SceneName sn)
	{
		// ScratherEffect must run first because it assigns paint, which newScratch dereferences;
		// both run even when the round is refused.
		ScratherEffect(true);
		newScratch();
		
		cost = getGameCost(sn);
		// With 100 coins and a cost of 120 the round is refused and nothing is charged.
		if(user.coin - cost < 0)
		{
			return false;
		}
		
		cost = getGameCost(sn);
		user.coin = user.coin - cost;	
		menu_coin.updateView();
		
		return true;
	}
	
	public void startScratch()
	{
		if(!startScrath)
		{
			game_btn.showBtnCheck();
			// The flag makes the check button appear once per round; newScratch clears it.
			startScrath = true;
		}
	}
	
	
	public void newScratch()
	{
		paint.isStartScrach = false;
		startScrath = false;
		game_btn.showNewGame();
	}
	
	
	public void showOutCoinPanel()
	{
		ScratherEffect(false);
		gameResult.showOutCoinPanel();		
	}
	
	
	public int getWinGameExp(int Coin)
	{
		// Experience comes from cost alone: a cost of 50 gives 100, whatever Coin is.
		int exp =  cost *2;
		return exp;
	}
	
	public int getLostGameExp()
	{
		int exp =  cost;
		return exp;
	}
	
	
	public void clickResultPanel()
	{
		// isLvup is set by GameResult; clearing it below makes the next click close the panel
		// instead.
		if(isLvup)
		{
			Debug.Log("lv up");
			
			XMLLVReader xmllv = new XMLLVReader(); 
			//cal lv
			int lv = user.lv;
			int exp = xmllv.up_exp(user.lv);
			int bonus = xmllv.up_bonus(user.lv);
			//save lv
			user.coin += bonus;
			//change view
			menu_coin.updateView();
			lv_manage.updateView();
			gameResult.show_Lv_UP(lv,exp,bonus);
			isLvup = false;
		}else
		{
			gameResult.gameObject.SetActive(false);
		}
	}
	
	public void GameResult(bool isWin)
	{
		GameResult(isWin,0);
	}
	
	public void GameResult(bool isWin,int coin)
	{
		isLvup = false;
		
		int exp = 0;
		if(isWin)
		{
			// Computed only for display; _winGame derives the same value again when booking it.
			exp = getWinGameExp(coin);
			isLvup = _winGame(coin);
			gameResult.showWinResult(exp,coin);
		}else
		{
			exp = getLostGameExp();
			isLvup = _loseGame();
			gameResult.showLostResult(exp);
		}
		
		ScratherEffect(false);
	}
	
	public void checkgame()
	{
		game_btn.showBtnAgain();
	}
	
	public void ScratherEffect(bool isShow)
	{
		// The lookup repeats on each call and refreshes paint.
		go_scrath = GameObject.FindGameObjectWithTag("s2");
		paint = go_scrath.GetComponent<sgPainter>();
		paint.isShowingEffect = isShow;
	}
	
	public void showBoughtCoin(int coin)
	{
		gameResult.showBoughtCoin(coin);
	}
	
	
	public bool _winGame(int coin)
	{
		FlurryAgent.Instance.logEvent(FlurryAgent.EvenWinGame);
		
		user.coin += coin;
		
		int exp = getWinGameExp(coin);
		bool isLvUp = user.addExp(exp);
		menu_coin.updateView();
		lv_manage.updateView();
		
		return isLvUp;
	}
	
	
	
	/// <summary>
	/// Losses add experience only; coins stay, so only the level view is refreshed.
	/// </summary>
	public bool _loseGame()
	{
		FlurryAgent.Instance.logEvent(FlurryAgent.EvenLoseGame);
		
		int exp = getLostGameExp();
		bool isLvUp = user.addExp(exp);
		lv_manage.updateView();
		return isLvUp;
	}
	
	/// <summary>
	/// Books a win like _winGame but discards the level-up flag and always returns 0.
	/// </summary>
	public int winGame(int coin)
	{
		FlurryAgent.Instance.logEvent(FlurryAgent.EvenWinGame);
		
		user.coin += coin;
		
		int exp = getWinGameExp(coin);
		bool isLvUp = user.addExp(exp);
		
		menu_coin.updateView();
		lv_manage.updateView();
		return 0;
	}
	
	public int loseGame()
	{
		FlurryAgent.Instance.logEvent(FlurryAgent.EvenLoseGame);
		
		int exp = getLostGameExp();
		bool isLvUp = user.addExp(exp);
		lv_manage.updateView();
		return 0;
	}
	
	public void getBonus()
	{
		user.coin += bonus.bonus;
		menu_coin.updateViewAnimation(bonus.bonus);
	}
	
	public void btnBuyClick()
	{
		GM.LoadScenes(SceneName.purchase_screen);
	}
	
	public void closeResult()
	{
		showScratch();
	}
	
	public void btnHelpClick()
	{
		hideScratch();
		gameResult.showHelp();
	}
	
	public void btnHomeClick()
	{
		GM.LoadScenes(SceneName.City);
	}
	
	
	public override void finish_Web()
	{
	}
	
	
	/// <summary>
	/// Rooms without a case, including RoomMatch3_Nine and the lobbies, cost 0. Each call reads the
	/// parameter XML again, so a saved change applies at once.
	/// </summary>
	private int getGameCost(SceneName sn)
	{
		int cost = 0;
		XMLParameterReader xmlp = new XMLParameterReader();
		switch(sn)
		{
			//vegas
			case SceneName.RoomMatch3_Nine_New:
				cost = int.Parse(xmlp.getParameter("vegas_match3","cost"));
				break;
            case SceneName.Room_Vegas_BlackJack:
				cost = int.Parse(xmlp.getParameter("vegas_black","cost"));
				break;
            case SceneName.Room_Vegas_Poker:
				cost =  int.Parse(xmlp.getParameter("vegas_poker","cost"));
				break;
            case SceneName.Room_Vegas_Triple3:
                cost =  int.Parse(xmlp.getParameter("vegas_triple","cost"));
				break;
				//macau
			case SceneName.Room_Macau_BlackJack:
				cost =  int.Parse(xmlp.getParameter("macau_black","cost"));
				break;
            case SceneName.Room_Macau_Match3:
				cost =  int.Parse(xmlp.getParameter("macau_match3","cost"));
				break;
            case SceneName.Room_Macau_Poker:
				cost = int.Parse(xmlp.getParameter("macau_poker","cost"));
				break;
            case SceneName.Room_Macau_Triple3:
				cost =  int.Parse(xmlp.getParameter("macau_triple","cost"));
				break;
				//monaco
            case SceneName.Room_Monaco_BlackJack:
				cost =  int.Parse(xmlp.getParameter("monaco_black","cost"));
				break;
            case SceneName.Room_Monaco_Match3:
				cost =  int.Parse(xmlp.getParameter("monaco_match3","cost"));
				break;
            case SceneName.Room_Monaco_Poker:
                cost = int.Parse(xmlp.getParameter("monaco_poker","cost"));
				break;
            case SceneName.Room_Monaco_Triple3:
				cost =  int.Parse(xmlp.getParameter("monaco_triple","cost"));
				break;
		}
	    return cost;
	} 
}
