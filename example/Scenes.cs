/*
 * Builds every scene's objects in code when Engine asks for one by name. Register must run before
 * the first LoadScene: it makes the shared atlas and the coin-label prefab as assets and installs
 * Build as Engine.SceneBuilder. Build picks a scene by name; the city, the lobbies and the rooms
 * all start from Menu, which builds the shared menu tree and wires its back references. Obj and
 * Add make named, optionally parented and tagged objects. Set fills fields by name, so one generic
 * method serves view classes whose fields differ.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds in code what the Unity editor would have saved in each scene: only the objects, tags and
/// wired fields that the scripts look up.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Set once by Register, then wired into the prefab and into the result panels of every Menu.
	/// </summary>
	static UIAtlas atlas;

	public static void Register()
	{
		// One placeholder atlas, kept out of the scene, wired into every altas/atlas field.
		GameObject goAtlas = new GameObject("placeholder_atlas");
		atlas = goAtlas.AddComponent<UIAtlas>();
		// AddAsset takes the atlas out of Engine's object list, so scene loads neither flag it
		// destroyed nor wake it.
		Engine.AddAsset("Atlas/placeholder", goAtlas);

		// Built inactive, so that AddComponent does not wake the prefab before it is registered;
		// active again once out of the scene, so that its clones are active.
		GameObject prefab = new GameObject("prefab_Menu_Coin_Float_Lb");
		prefab.SetActive(false);
		UIFontSprite fs = prefab.AddComponent<UIFontSprite>();
		fs.altas = atlas;
		// Clone gives each copy its own new list for a List field, so the clones don't share this
		// one.
		fs.temp_nums = new List<GameObject>();
		prefab.AddComponent<Menu_Coin_Float_Label>();
		Engine.AddAsset("Prefab/prefab_Menu_Coin_Float_Lb", prefab);
		// Wake does nothing for an object that is no longer in the scene, so this call does not
		// wake the prefab's scripts either.
		prefab.SetActive(true);

		// LoadScene calls SceneBuilder, so loading a scene before Register throws.
		Engine.SceneBuilder = Build;
	}

	/// <summary>
	/// Runs while Engine.building is true, so AddComponent wakes nothing here. LoadScene wakes the
	/// active objects only after Build returns, so each Awake sees the fields wired below.
	/// </summary>
	static void Build(string name)
	{
		switch (name)
		{
			case "Loading":
				LoadingScense ls = Add<LoadingScense>("Loading");
				ls.loadingicon = Add<UISprite>("loadingicon", ls.gameObject);
				ls.loadingicon.spriteName = "loading_1";
				break;
			case "UniParse_Tool":
				UniParse_Tool tool = Add<UniParse_Tool>("UniParse_Tool");
				tool.LB = Add<UILabel>("LB", tool.gameObject);
				Add<UniParse_Test>("UniParse_Test");
				break;
			case "City":
				City();
				break;
			case "purchase_screen":
				Purchase();
				break;
			case "Lobby_Vegas": Lobby<View_Lobby_Vegas>(true); break;
			case "Lobby_Macau": Lobby<View_Lobby_Macau>(false); break;
			case "Lobby_Monaco": Lobby<View_Lobby_Monaco>(false); break;
			case "Room_Vegas_Match3_Nine": Room<View_Match3_Nine_UI_New>("Match3"); break;
			case "Room_Vegas_BlackJack": Room<View_Vegas_Blackjack>("BlackJack"); break;
			case "Room_Vegas_Poker": Room<View_Vegas_Poker>("Poker"); break;
			case "Room_Vegas_Triple3": Room<View_Vegas_Triple>("Triple"); break;
			case "Room_Macau_Blackjack": Room<View_Macau_BlackJack>("BlackJack"); break;
			case "Room_Macau_Match3_Nine": Room<View_Macau_Match3>("Match3"); break;
			case "Room_Macau_Poker": Room<View_Macau_Poker>("Poker"); break;
			case "Room_Macau_Triple3": Room<View_Macau_Triple>("Triple"); break;
			case "Room_Monaco_Blackjack": Room<View_Monaco_Blackjack>("BlackJack"); break;
			case "Room_Monaco_Match3_Nine": Room<View_Monaco_Match3>("Match3"); break;
			case "Room_Monaco_Poker": Room<View_Monaco_Poker>("Poker"); break;
			case "Room_Monaco_Triple": Room<View_Monaco_Triple>("Triple"); break;
			default:
				// The scene stays empty, though CurrentScene still holds the unknown name.
				Debug.Log("Scene '" + name + "' is not in the build");
				break;
		}
	}

	static GameObject Obj(string name, GameObject parent = null, string tag = null)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent.transform;
		// Without a tag the object keeps Untagged.
		if (tag != null)
			go.tag = tag;
		return go;
	}

	/// <summary>
	/// Each component gets an object of its own, named for it.
	/// </summary>
	static T Add<T>(string name, GameObject parent = null, string tag = null) where T : MonoBehaviour
	{
		return Obj(name, parent, tag).AddComponent<T>();
	}

	/// <summary>
	/// Sets a public field by name where the component has it, as the inspector would.
	/// </summary>
	static void Set(object target, string field, object value)
	{
		// Only public fields are found. A name the type lacks is skipped without error, so a
		// misspelt name leaves the field unset.
		System.Reflection.FieldInfo f = target.GetType().GetField(field);
		if (f != null)
			f.SetValue(target, value);
	}

	/// <summary>
	/// The shared menu: coins, level, time bonus, back button and the result dialog with its six
	/// panels, all inactive.
	/// </summary>
	static Panel_menu Menu()
	{
		Panel_menu menu = Add<Panel_menu>("Panel_menu");
		GameObject root = menu.gameObject;

		menu.lv_manage = Add<LVManage>("LVManage", root);
		menu.lv_manage.menu = menu;
		menu.lv_manage.exp_slider = Add<UISlider>("exp_slider", menu.lv_manage.gameObject);
		menu.lv_manage.LV_Text = Add<UILabel>("LV_Text", menu.lv_manage.gameObject);

		menu.menu_coin = Add<Menu_Coin>("Menu_Coin", root);
		menu.menu_coin.menu = menu;
		menu.menu_coin.lbcoin = Add<UILabel>("lbcoin", menu.menu_coin.gameObject);

		Menu_Bonus bonus = Add<Menu_Bonus>("Menu_Bonus", root);
		bonus.menu = menu;
		bonus.lbTime = Add<UILabel>("lbTime", bonus.gameObject);
		bonus.bg = Add<UISlicedSprite>("bonus_bg", bonus.gameObject);

		Menu_Back back = Add<Menu_Back>("Menu_Back", root);
		back.menu = menu;
		// The sliced sprite sits on Menu_Back's own object, not on a child.
		back.ss = back.gameObject.AddComponent<UISlicedSprite>();

		Menu_GameResult gr = Add<Menu_GameResult>("Menu_GameResult", root);
		menu.gameResult = gr;
		gr.menu = menu;

		Menu_GameResult_Win win = Add<Menu_GameResult_Win>("panel_win", gr.gameObject);
		win.pos_exp = Obj("win_pos_exp", win.gameObject).transform;
		win.pos_coin = Obj("win_pos_coin", win.gameObject).transform;
		win.altas = atlas;
		gr.panel_win = win.gameObject;

		Menu_GameResult_Lost lost = Add<Menu_GameResult_Lost>("panel_lost", gr.gameObject);
		lost.pos_exp = Obj("lost_pos_exp", lost.gameObject).transform;
		lost.altas = atlas;
		gr.panel_lost = lost.gameObject;

		Menu_GameResult_Lv_up lvup = Add<Menu_GameResult_Lv_up>("panel_lv_up", gr.gameObject);
		lvup.lb_lv = Add<UILabel>("lb_lv", lvup.gameObject);
		lvup.lb_exp = Add<UILabel>("lb_exp", lvup.gameObject);
		lvup.lb_bonus = Add<UILabel>("lb_bonus", lvup.gameObject);
		gr.panel_lv_up = lvup.gameObject;

		Menu_GameResult_Help help = Add<Menu_GameResult_Help>("panel_help", gr.gameObject);
		help.gr = gr;
		help.bg = Add<UISprite>("help_bg", help.gameObject);
		help.go_bth_to_left = Obj("btn_to_left", help.gameObject);
		help.go_btn_to_right = Obj("btn_to_right", help.gameObject);
		gr.panel_help = help.gameObject;

		Menu_GameResult_outCoin outCoin = Add<Menu_GameResult_outCoin>("panel_outCoin", gr.gameObject);
		outCoin.gr = gr;
		gr.panel_outCoin = outCoin.gameObject;

		Menu_GameResult_BoughtCoin bought = Add<Menu_GameResult_BoughtCoin>("panel_bought", gr.gameObject);
		bought.lb_coin = Add<UILabel>("lb_coin", bought.gameObject);
		gr.panel_bought = bought.gameObject;

		// Each panel is turned off on its own, so turning the dialog on later shows no panel until
		// one is turned on. LoadScene wakes none of these objects while they are off.
		foreach (GameObject panel in new GameObject[] { win.gameObject, lost.gameObject, lvup.gameObject, help.gameObject, outCoin.gameObject, bought.gameObject })
			panel.SetActive(false);
		gr.gameObject.SetActive(false);
		return menu;
	}

	static void City()
	{
		Panel_menu menu = Menu();
		Add<View_City>("View").menu = menu;
		Add<btnVegas>("btnVegas");

		Localization loc = Add<Localization>("Localization");
		// The languages have empty texts; only their names are set.
		TextAsset english = new TextAsset("");
		english.name = "English";
		TextAsset chinese = new TextAsset("");
		chinese.name = "Chinese";
		loc.languages = new TextAsset[] { english, chinese };
		loc.currentLanguage = "English";

		GameObject ls = Obj("LanguageSelection");
		// The list starts with no items and no eventReceiver, so a selection sends no message
		// until something sets one.
		ls.AddComponent<UIPopupList>();
		ls.AddComponent<LanguageSelection>();
	}

	/// <summary>
	/// A lobby: its view with the four cost labels; Vegas also has the poker shortcut.
	/// </summary>
	static void Lobby<T>(bool pokerShortcut) where T : MonoBehaviour
	{
		// The view comes first: its Start sets menu.parentScene, which Menu_Back's Start reads.
		T view = Add<T>("View");
		Panel_menu menu = Menu();
		// Set skips any field the view class lacks, so the three lobby views can share this
		// wiring.
		Set(view, "menu", menu);
		Set(view, "gameresult", menu.gameResult);
		foreach (string lb in new string[] { "lb_bj", "lb_poker", "lb_match3", "lb_triple" })
			Set(view, lb, Add<UILabel>(lb, view.gameObject));
		if (pokerShortcut)
			Add<pokerClick>("pokerClick");
	}

	/// <summary>
	/// A room: the menu, the check/again buttons, the scratch cover, the result panel, the view and
	/// the card objects of its kind (BlackJack, Match3, Poker or Triple), found by tag.
	/// </summary>
	static void Room<T>(string kind) where T : MonoBehaviour
	{
		Panel_menu menu = Menu();

		Menu_Game_Btn btn = Add<Menu_Game_Btn>("Menu_Game_Btn");
		btn.go_check = Obj("go_check", btn.gameObject);
		btn.go_check.transform.localPosition = new Vector3(-150, -260, 0);
		btn.go_playagain = Obj("go_playagain", btn.gameObject);
		btn.go_playagain.transform.localPosition = new Vector3(150, -260, 0);
		menu.game_btn = btn;

		Add<MatchScale>("Background");

		// Tagged s2, scaled 600 by 300 and placed 20 units up.
		sgPainter painter = Add<sgPainter>("Scratch", null, "s2");
		painter.scratcher = painter.transform;
		painter.transform.localPosition = new Vector3(0, 20, 0);
		painter.transform.localScale = new Vector3(600, 300, 1);
		painter.str_scratcher_image_url = "Texture/scratch_cover";

		GameObject scrath = Obj("go_scrath");
		GameObject result = Add<Panel_GameResult>("panel_gameResult").gameObject;
		// Inactive, so its Awake waits until it is turned on.
		result.SetActive(false);

		// The view is made after the menu and its buttons. Frame calls Start in creation order, so
		// their Starts run first, the reverse of Lobby.
		T view = Add<T>("View");
		Set(view, "menu", menu);
		Set(view, "panel_gameResult", result);
		Set(view, "go_scrath", scrath);
		Set(view, "go_scrath_blind", painter.gameObject);

		// The card objects sit loose in the scene, not under the view, and their tags group them.
		// For example, Triple row 2 gives row2_1 to row2_3 tagged c2 and row2_prize tagged m2.
		switch (kind)
		{
			case "BlackJack":
				// The total hand, tagged lbTotal, has no money label; hand1 to hand3, tagged c1,
				// each have one.
				Hand("total", "lbTotal", false);
				for (int i = 1; i <= 3; i++)
					Hand("hand" + i, "c1", true);
				break;
			case "Match3":
				for (int i = 1; i <= 9; i++)
					Add<UILabel>("card" + i, null, "c1");
				break;
			case "Poker":
				for (int i = 1; i <= 5; i++)
					Add<UISprite>("dealer" + i, null, "c1");
				for (int i = 1; i <= 5; i++)
					Add<UISprite>("player" + i, null, "c2");
				Add<UILabel>("prize", null, "lbTotal");
				break;
			case "Triple":
				for (int n = 1; n <= 5; n++)
				{
					for (int j = 1; j <= 3; j++)
						Add<UILabel>("row" + n + "_" + j, null, "c" + n);
					Add<UILabel>("row" + n + "_prize", null, "m" + n);
				}
				break;
		}
	}

	/// <summary>
	/// Two card sprites as children, plus a money label when money is true.
	/// </summary>
	static void Hand(string name, string tag, bool money)
	{
		ViewBJ_Hand hand = Add<ViewBJ_Hand>(name, null, tag);
		if (money)
			hand.lbMoney = Add<UILabel>(name + "_money", hand.gameObject);
		hand.point1 = Add<UISprite>(name + "_card1", hand.gameObject);
		hand.point2 = Add<UISprite>(name + "_card2", hand.gameObject);
	}

	/// <summary>
	/// The purchase screen: its menu, the grid and the first item row, which the menu clones for
	/// the other items.
	/// </summary>
	static void Purchase()
	{
		Add<BuyCoins_menu>("BuyCoins_menu");
		// This is 100 instead of the default 200, so Reposition places the children at y 0, -100,
		// -200.
		UIGrid grid = Add<UIGrid>("UIGrid");
		grid.cellHeight = 100;

		// Clone remaps references inside the copied tree, so a clone of this row points these
		// label fields at its own children.
		UIItemBuy item = Add<UIItemBuy>("Item_1", grid.gameObject);
		item.lbTitle = Add<UILabel>("lbTitle", item.gameObject);
		item.lbCoins = Add<UILabel>("lbCoins", item.gameObject);
		item.lbCoinsExtra = Add<UILabel>("lbCoinsExtra", item.gameObject);
		item.lbMoney = Add<UILabel>("lbMoney", item.gameObject);
		item.button_buy_coins1 = BuyButton("buy1", item);
		item.button_buy_coins2 = BuyButton("buy2", item);
	}

	static UIButtonMessage BuyButton(string name, UIItemBuy item)
	{
		UIButtonMessage msg = Add<UIButtonMessage>(name, item.gameObject);
		// Each button targets its own object and calls OnMouseDown there. BuyCoins sits on that
		// object with a reference back to its row.
		msg.target = msg.gameObject;
		msg.functionName = "OnMouseDown";
		msg.gameObject.AddComponent<BuyCoins>().mUIItemBuy = item;
		return msg;
	}
}
