/*
 * Drives each game scene through the Play and Engine helpers. A test loads a scene with a coin
 * balance, advances frames or waits, and sends the messages a button would send. It then reads
 * labels, sprites, PlayerPrefs and console output to check what the scene did. Expected costs,
 * bonuses and level thresholds come straight from the XML files under Resources/_Config, so the
 * tests follow whatever the data says. Random deals are looped up to a round limit until every
 * wanted outcome has appeared, and each round's payout is checked on the way. Shared static state
 * is reset or restored by the tests that depend on it: PlayerPrefs, Menu_Bonus fields, the
 * server's records, Console.Out and Screen.width.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// One test for each job of the game, driven as the host drives it: scenes from Scenes,
/// frames, mouse and keys, and messages sent to objects by name as a button sends them.
/// </summary>
public class JobTests
{
	static XElement Config(string file)
	{
		return XDocument.Load(Path.Combine(AppContext.BaseDirectory, "Resources", "_Config", file + ".xml")).Root;
	}

	/// <summary>
	/// Reads an attribute of a direct child of the GameParameter root; a missing node or attribute
	/// throws a NullReferenceException instead of giving a default.
	/// </summary>
	static string Param(string node, string attribute)
	{
		return Config("GameParameter").Element(node).Attribute(attribute).Value;
	}

	static int Cost(string node)
	{
		return int.Parse(Param(node, "cost"));
	}

	/// <summary>
	/// Picks the first GameLV element whose lv attribute equals the level written as text and
	/// parses one of its attributes; First throws if no level matches.
	/// </summary>
	static int Level(int lv, string attribute)
	{
		return int.Parse(Config("GameLV").Elements().First(e => e.Attribute("lv").Value == lv.ToString()).Attribute(attribute).Value);
	}

	/// <summary>
	/// A "$N" label's amount.
	/// </summary>
	static float Money(string label)
	{
		// A label without the leading dollar fails the test here rather than in the parse; "$2.5"
		// gives 2.5.
		Assert.StartsWith("$", label);
		return float.Parse(label.Substring(1));
	}

	static bool Active(string name)
	{
		// GameObject.Find returns only active objects, so this is false both for an object that is
		// absent and for one that is inactive.
		return GameObject.Find(name) != null;
	}

	static GameObject[] Children(GameObject parent)
	{
		// Scans every engine object and keeps those whose parent transform is this one, so only
		// direct children come back, in Engine.Objects order.
		return Engine.Objects.Where(o => o.transform.parent == parent.transform).ToArray();
	}

	/// <summary>
	/// Sends a message as a button does and returns the coins it changed, read before the frame
	/// that follows (which may close a result panel and pay a level-up bonus).
	/// </summary>
	static int Click(string obj, string method)
	{
		// If the message takes coins from 500 to 620, this returns 120 even when the following
		// frame adds a level-up bonus on top.
		int before = Play.Coins;
		GameObject.Find(obj).SendMessage(method);
		int change = Play.Coins - before;
		Engine.Frame(Play.Step);
		return change;
	}

	/// <summary>
	/// The first scratch of a room, after which the Check button has slid up and can be pressed.
	/// </summary>
	static void Scratch()
	{
		// A horizontal drag at height 340 from x 300 to 500; the 1.2 second wait lets the Check
		// button finish sliding before any test presses it.
		Play.Drag(300, 340, 500, 340);
		Play.Wait(1.2f);
	}

	static string Log(Action action)
	{
		// The previous writer is put back in finally, so an exception in the action doesn't leave
		// later tests writing into this discarded log.
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(console);
		}
		return log.ToString();
	}

	/// <summary>
	/// Empties the Parse stand-in, which otherwise keeps the records of earlier tests.
	/// </summary>
	static void EmptyServer()
	{
		// Setting the private static field to null makes the next server access start with no
		// records; renaming that type or field makes this throw.
		typeof(ParseClass).Assembly.GetType("ParseStore").GetField("classes", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
	}

	static ParseInstance[] DeviceUser()
	{
		// Server users whose username equals this device's identifier.
		return ParseClass.users.List("username=" + SystemInfo.deviceUniqueIdentifier).items;
	}

	[Fact]
	public void Loading_StartsSessionCreatesUserAnimatesIconThenCityWithBonusSettings()
	{
		// Clears the server and the static bonus state so loading has to create the user and the
		// bonus settings from scratch.
		EmptyServer();
		Menu_Bonus.totalTime = 0;
		Menu_Bonus.dayTime = null;
		Menu_Bonus.isBonus = false;
		int maxTime = int.Parse(Param("LoadingScense", "Loading_maxTime"));
		HashSet<string> icons = new HashSet<string>();
		string log = Log(() =>
		{
			Play.Start("Loading");
			// Runs maxTime × 30 frames, collecting every icon sprite shown; the scene must still
			// be Loading at the end of them.
			for (int i = 0; i < maxTime * 30; i++)
			{
				icons.Add(Play.Get<UISprite>("loadingicon").spriteName);
				Engine.Frame(Play.Step);
			}
		});
		Assert.Contains("Flurry onStartSession", log);
		// Exactly one user means loading created it and did not create a second one.
		Assert.Single(DeviceUser());
		// The device identifier alone doesn't sign in as the user.
		Assert.NotNull(ParseClass.Authenticate(SystemInfo.deviceUniqueIdentifier, SystemInfo.deviceUniqueIdentifier).error);
		// Sorting makes the order of the frames irrelevant: all four icons only had to appear at
		// least once.
		Assert.Equal(new[] { "loading_1", "loading_2", "loading_3", "loading_4" }, icons.OrderBy(s => s));
		Assert.Equal("Loading", Engine.CurrentScene);

		Play.Wait(1.5f);
		Assert.Equal("City", Engine.CurrentScene);
		// The stored bonus amount and time come from the bonus node of GameParameter.
		int time = int.Parse(Param("bonus", "bonus_outtime"));
		Assert.Equal(int.Parse(Param("bonus", "bonus_coin")), PlayerPrefs.GetInt("c_bonus_bonus"));
		Assert.Equal(time, PlayerPrefs.GetInt("c_bonus_time"));
		Assert.Equal(time, Menu_Bonus.totalTime);
		// City's countdown starts from the stored time and has ticked once.
		Assert.Equal(((time - 1) / 60).ToString("00") + ":" + ((time - 1) % 60).ToString("00"), Play.Text("lbTime"));
	}

	[Fact]
	public void City_ButtonsOpenTheLobbies()
	{
		Play.Start("City");
		// Vegas is reachable both from the View handler and from the button's own OnClick.
		Play.Send("View", "btnVegasClick");
		Assert.Equal("Lobby_Vegas", Engine.CurrentScene);
		Play.Load("City");
		Play.Send("btnVegas", "OnClick");
		Assert.Equal("Lobby_Vegas", Engine.CurrentScene);
		Play.Load("City");
		Play.Send("View", "btnMacauClick");
		Assert.Equal("Lobby_Macau", Engine.CurrentScene);
		Play.Load("City");
		Play.Send("View", "btnMonacoClick");
		Assert.Equal("Lobby_Monaco", Engine.CurrentScene);
	}

	[Theory]
	[InlineData("Lobby_Vegas", "vegas", new[] { "Room_Vegas_BlackJack", "Room_Vegas_Poker", "Room_Vegas_Match3_Nine", "Room_Vegas_Triple3" })]
	[InlineData("Lobby_Macau", "macau", new[] { "Room_Macau_Blackjack", "Room_Macau_Poker", "Room_Macau_Match3_Nine", "Room_Macau_Triple3" })]
	[InlineData("Lobby_Monaco", "monaco", new[] { "Room_Monaco_Blackjack", "Room_Monaco_Poker", "Room_Monaco_Match3_Nine", "Room_Monaco_Triple" })]
	public void Lobby_ShowsCostsAndEntersOnlyWhenAffordable(string lobby, string city, string[] rooms)
	{
		// The four arrays and rooms are parallel: index i names the game, its cost label, its
		// button and the room it opens.
		string[] games = { "black", "poker", "match3", "triple" };
		string[] labels = { "lb_bj", "lb_poker", "lb_match3", "lb_triple" };
		string[] buttons = { "btnBlackJackeClick", "btnPokerClick", "btnMatch3_NineClick", "btnTriple3Click" };
		for (int i = 0; i < 4; i++)
		{
			int cost = Cost(city + "_" + games[i]);
			// One coin short keeps the lobby and shows the out-of-coins panel; exactly the cost
			// enters, so the rule is coins >= cost.
			Play.Start(lobby, cost - 1);
			Assert.Equal(cost.ToString(), Play.Text(labels[i]));
			Play.Send("View", buttons[i]);
			Assert.Equal(lobby, Engine.CurrentScene);
			Assert.True(Active("panel_outCoin"));

			Play.Start(lobby, cost);
			Play.Send("View", buttons[i]);
			Assert.Equal(rooms[i], Engine.CurrentScene);
		}
	}

	[Theory]
	[InlineData("Room_Vegas_Match3_Nine", "vegas_match3")]
	[InlineData("Room_Macau_Match3_Nine", "macau_match3")]
	[InlineData("Room_Monaco_Match3_Nine", "monaco_match3")]
	public void Match3_ChargesDealsNineValuesAndPaysTheTriple(string room, string game)
	{
		int cost = Cost(game);
		// Entering the room charges the cost at once.
		Play.Start(room, 100000);
		Assert.Equal(100000 - cost, Play.Coins);
		Scratch();
		bool won = false;
		// Up to 200 rounds, stopping at the first round that pays anything.
		for (int round = 0; round < 200 && !won; round++)
		{
			string[] values = Play.Texts("c1");
			Assert.Equal(9, values.Length);
			// Each amount that appears three or more times pays once. For
			// "$5,$5,$5,$2,$2,$2,$1,$1,$3" the prize is 5 + 2 = 7.
			float prize = values.GroupBy(Money).Where(g => g.Count() >= 3).Sum(g => g.Key);
			// The cast truncates, so a prize of 2.5 is expected to pay 2 coins.
			Assert.Equal((int)prize, Click("View", "btnCheckClick"));
			won = prize >= 1;
			// Every Next charges the room cost again.
			Assert.Equal(-cost, Click("View", "btnNextClick"));
		}
		Assert.True(won);
	}

	/// <summary>
	/// A blackjack hand's points from its two card sprites: ace 11, ten and faces 10.
	/// </summary>
	static int Points(string hand)
	{
		// The rank is the part after the underscore in the sprite name, so "heart_A" plus
		// "spade_K" scores 21. Only two cards are counted, and an ace always counts 11.
		int points = 0;
		foreach (string card in new[] { hand + "_card1", hand + "_card2" })
		{
			string rank = Play.Get<UISprite>(card).spriteName.Split('_')[1];
			points += rank == "A" ? 11 : rank == "J" || rank == "Q" || rank == "K" ? 10 : int.Parse(rank);
		}
		return points;
	}

	[Theory]
	[InlineData("Room_Vegas_BlackJack")]
	[InlineData("Room_Macau_Blackjack")]
	[InlineData("Room_Monaco_Blackjack")]
	public void BlackJack_PaysEveryHandAboveTheDealerTotal(string room)
	{
		Play.Start(room, 100000);
		Scratch();
		bool won = false;
		for (int round = 0; round < 200 && !won; round++)
		{
			// Only hands strictly above the dealer's "total" pay their money label; a tie pays
			// nothing.
			int total = Points("total");
			float prize = 0;
			for (int h = 1; h <= 3; h++)
				if (Points("hand" + h) > total)
					prize += Money(Play.Text("hand" + h + "_money"));
			Assert.Equal((int)prize, Click("View", "btnCheckClick"));
			won = prize >= 1;
			Click("View", "btnNextClick");
		}
		Assert.True(won);
	}

	[Theory]
	[InlineData("Room_Vegas_Poker")]
	[InlineData("Room_Macau_Poker")]
	[InlineData("Room_Monaco_Poker")]
	public void Poker_ShowsBothHandsAndPaysThePrizeOnlyOnAWin(string room)
	{
		Play.Start(room, 100000);
		Scratch();
		bool won = false, lost = false;
		for (int round = 0; round < 200 && !(won && lost); round++)
		{
			// Ten sprites tagged c1 or c2 make up the two hands shown.
			string[] cards = GameObject.FindGameObjectsWithTag("c1").Concat(GameObject.FindGameObjectsWithTag("c2")).Select(g => g.GetComponent<UISprite>().spriteName).ToArray();
			Assert.Equal(10, cards.Length);
			Assert.All(cards, c => Assert.Matches("^(club|diamond|heart|spade)_(A|[2-9]|10|J|Q|K)$", c));
			MonoBehaviour view = Play.Get<MonoBehaviour>("View");
			// The private sgrPoker field is read by reflection; its result.isWin decides whether
			// Check pays the shown prize or nothing.
			SGRPoker dealt = (SGRPoker)view.GetType().GetField("sgrPoker", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
			int prize = (int)Money(Play.Text("prize"));
			Assert.Equal(dealt.result.isWin ? prize : 0, Click("View", "btnCheckClick"));
			won |= dealt.result.isWin;
			lost |= !dealt.result.isWin;
			Click("View", "btnNextClick");
		}
		Assert.True(won && lost);
	}

	[Theory]
	[InlineData("Room_Vegas_Triple3")]
	[InlineData("Room_Macau_Triple3")]
	[InlineData("Room_Monaco_Triple")]
	public void Triple_PaysPrizeTimesSevensOfTheWinningRows(string room)
	{
		Play.Start(room, 100000);
		Scratch();
		bool manyRows = false, manySevens = false;
		// Up to 1000 rounds, until one round has sevens in more than one row and some round has a
		// row with more than one seven.
		for (int round = 0; round < 1000 && !(manyRows && manySevens); round++)
		{
			float prize = 0;
			int rows = 0;
			for (int n = 1; n <= 5; n++)
			{
				string[] row = Play.Texts("c" + n);
				Assert.Equal(3, row.Length);
				Assert.All(row, s => Assert.InRange(int.Parse(s), 1, 9));
				int sevens = row.Count(s => s == "7");
				// Each seven in a row pays that row's money label once: a row of 7, 3, 7 with
				// "$10" adds 20.
				prize += Money(Play.Texts("m" + n).Single()) * sevens;
				rows += sevens > 0 ? 1 : 0;
				manySevens |= sevens > 1;
			}
			manyRows |= rows > 1;
			Assert.Equal((int)prize, Click("View", "btnCheckClick"));
			Click("View", "btnNextClick");
		}
		Assert.True(manyRows && manySevens);
	}

	[Fact]
	public void Scratching_ClearsTheCoverAlongTheDragAndSlidesCheckUp()
	{
		Play.Start("Room_Vegas_BlackJack");
		// The single drawn entry is the scratch cover: its GUI rect and its texture. GUI y runs
		// down from the top, so top converts the rect's upper edge into mouse coordinates and
		// middle is its vertical centre.
		Rect r = Engine.Drawn.Single().Key;
		float top = Screen.height - r.y, middle = top - r.height / 2;
		float checkY = GameObject.Find("go_check").transform.localPosition.y;
		Play.Drag(r.x + 100, middle, r.x + 300, middle);
		Texture2D cover = Engine.Drawn.Single().Value;
		// Maps a mouse point to a texture pixel by scaling the offset from the rect's left and
		// bottom edges. With a 400 wide rect and a 200 wide texture, an x offset of 100 reads
		// pixel 50.
		Func<float, float, float> alpha = (x, y) => cover.GetPixel((int)((x - r.x) * cover.width / r.width), (int)((y - top + r.height) * cover.height / r.height)).a;
		// Points along the drag are cleared, while a point past its end and a point near the top
		// edge stay covered.
		Assert.True(alpha(r.x + 100, middle) < 0.5f);
		Assert.True(alpha(r.x + 200, middle) < 0.5f);
		Assert.True(alpha(r.x + 300, middle) < 0.5f);
		Assert.True(alpha(r.x + 500, middle) > 0.5f);
		Assert.True(alpha(r.x + 200, top - 5) > 0.5f);
		// The drag alone has not moved the Check button yet.
		Assert.Equal(checkY, GameObject.Find("go_check").transform.localPosition.y);
		// A press adds a GUI event to its frame; the cover is still drawn at the repaint.
		Input.SetMouseButton(true);
		Engine.Frame(Play.Step);
		Assert.Single(Engine.Drawn);
		Input.SetMouseButton(false);

		Play.Wait(3.5f);
		// After the wait the Check button has risen by 150.
		Assert.Equal(checkY + 150, GameObject.Find("go_check").transform.localPosition.y);
	}

	[Fact]
	public void Results_WinDigitsLostPanelHidingExperienceAndLevelUp()
	{
		int cost = Cost("vegas_poker");
		Play.Start("Room_Vegas_Poker", 100000);
		Scratch();
		bool won = false, lost = false;
		for (int round = 0; round < 200 && !(won && lost); round++)
		{
			// Experience is reset each round so the expected amount never accumulates across
			// rounds.
			PlayerPrefs.SetInt("c_user_exp", 0);
			int coins = Click("View", "btnCheckClick");
			Assert.Equal(coins > 0, Active("panel_win"));
			Assert.Equal(coins == 0, Active("panel_lost"));
			// A win earns twice the room cost in experience and a loss earns the cost.
			int exp = coins > 0 ? 2 * cost : cost;
			Assert.Equal(exp, PlayerPrefs.GetInt("c_user_exp"));
			Assert.Equal((float)exp / Level(1, "up_exp"), Play.Get<UISlider>("exp_slider").sliderValue);
			Assert.Equal("1", Play.Text("LV_Text"));
			if (coins > 0)
			{
				// Digit sprites are named with a "_red" suffix and start with their digit; sorted
				// left to right they must spell the coins won.
				GameObject[] digits = Children(GameObject.Find("panel_win")).Where(o => o.name.EndsWith("_red")).OrderBy(o => o.transform.localPosition.x).ToArray();
				Assert.Equal(coins.ToString(), string.Concat(digits.Select(o => o.name[0])));
				won = true;
			}
			// Only the first loss waits for the lost panel: it is still open at 2.8 seconds and
			// gone by 3.2. Every other result is closed with a key press.
			if (coins == 0 && !lost)
			{
				Play.Wait(2.8f);
				Assert.True(Active("panel_lost"));
				Play.Wait(0.4f);
				lost = true;
			}
			else
			{
				Input.PressKey();
				Engine.Frame(Play.Step);
			}
			Assert.False(Active("Menu_GameResult"));
			Click("View", "btnNextClick");
		}
		Assert.True(won && lost);

		// One point below the level-1 threshold, so the experience from any Check levels the
		// player up.
		PlayerPrefs.SetInt("c_user_exp", Level(1, "up_exp") - 1);
		Click("View", "btnCheckClick");
		Assert.Equal("2", Play.Text("LV_Text"));
		int before = Play.Coins;
		Input.PressKey();
		Engine.Frame(Play.Step);
		Assert.True(Active("panel_lv_up"));
		Assert.Equal("2", Play.Text("lb_lv"));
		// The bonus label may contain thousands separators.
		int bonus = int.Parse(Play.Text("lb_bonus"), NumberStyles.AllowThousands);
		Assert.True(bonus > 0);
		Assert.Equal(before + bonus, Play.Coins);
	}

	[Fact]
	public void TimeBonus_CountsDownThenClaimAddsBonusWithFloatingLabel()
	{
		PlayerPrefs.DeleteAll();
		new c_user(null);
		PlayerPrefs.SetInt("c_bonus_bonus", 20);
		PlayerPrefs.SetInt("c_bonus_time", 65);
		// 65 seconds makes City's first tick show "01:04".
		Menu_Bonus.totalTime = 65;
		Menu_Bonus.dayTime = null;
		Menu_Bonus.isBonus = false;
		Play.Load("City");
		int coins = Play.Coins;
		Assert.Equal("01:04", Play.Text("lbTime"));
		// Claiming before the countdown ends pays nothing.
		Play.Send("Menu_Bonus", "clickBonus");
		Assert.Equal(coins, Play.Coins);
		Play.Wait(62.5f);
		Assert.Equal("00:02", Play.Text("lbTime"));
		Play.Wait(2);
		// Once the countdown runs out the time label is hidden and the button shows the bonus_btn
		// sprite.
		Assert.False(Active("lbTime"));
		Assert.Equal("bonus_btn", Play.Get<UISlicedSprite>("bonus_bg").spriteName);

		Play.Send("Menu_Bonus", "clickBonus");
		Assert.Equal(coins + 20, Play.Coins);
		// The coin label uses "n0" grouping, for example "1,020".
		Assert.Equal((coins + 20).ToString("n0"), Play.Text("lbcoin"));
		GameObject label = Children(GameObject.Find("Menu_Coin")).Single(o => o.GetComponent<Menu_Coin_Float_Label>() != null);
		// The floating label's children, sorted by x with "_red" removed, must read "+20"; the
		// label is destroyed within 1.2 seconds.
		Assert.Equal("+20", string.Concat(Children(label).OrderBy(o => o.transform.localPosition.x).Select(o => o.GetComponent<UISprite>().spriteName.Replace("_red", ""))));
		Play.Wait(1.2f);
		Assert.DoesNotContain(label, Engine.Objects);
	}

	[Fact]
	public void Help_ShowsTwoRulePagesAndCloses()
	{
		Play.Start("Room_Vegas_Poker");
		Play.Send("Panel_menu", "btnHelpClick");
		Assert.True(Active("panel_help"));
		Assert.Equal("sample rulesscreen", Play.Get<UISprite>("help_bg").spriteName);
		Assert.True(Active("btn_to_right"));
		Assert.False(Active("btn_to_left"));
		// The help panel stops the scratch cover being drawn, and closing the panel brings it
		// back.
		Assert.Empty(Engine.Drawn);
		Play.Send("panel_help", "ToRightBG");
		Assert.Equal("sample rulesscreen 2", Play.Get<UISprite>("help_bg").spriteName);
		Assert.False(Active("btn_to_right"));
		Assert.True(Active("btn_to_left"));
		Play.Send("panel_help", "ToLeftBG");
		Assert.Equal("sample rulesscreen", Play.Get<UISprite>("help_bg").spriteName);
		Play.Send("panel_help", "close");
		Assert.False(Active("Menu_GameResult"));
		Assert.NotEmpty(Engine.Drawn);
	}

	[Fact]
	public void OutOfCoins_PanelClosesOrOpensThePurchaseScreen()
	{
		int cost = Cost("vegas_black");
		Play.Start("Room_Vegas_BlackJack", cost - 1);
		Assert.True(Active("panel_outCoin"));
		Assert.Equal(cost - 1, Play.Coins);
		// Closing the panel charges nothing, and since coins are still short the next Next shows
		// the panel again.
		Play.Send("panel_outCoin", "btnCloseClick");
		Assert.False(Active("Menu_GameResult"));
		Play.Send("View", "btnNextClick");
		Assert.True(Active("panel_outCoin"));
		Play.Send("panel_outCoin", "btnBuyClick");
		Assert.Equal("purchase_screen", Engine.CurrentScene);
	}

	[Fact]
	public void Purchase_ListsItemsBuysOnlyWhenPaidAndReturns()
	{
		// Clearing the static items array makes the screen build its list from the Purchase
		// config.
		BuyCoins_menu.itemsArray = null;
		// Exactly the cost enters the room, entering spends it, and Next then finds too few coins,
		// so Buy opens the purchase screen.
		Play.Start("Lobby_Vegas", Cost("vegas_black"));
		Play.Send("View", "btnBlackJackeClick");
		Engine.Frame(Play.Step);
		Play.Send("View", "btnNextClick");
		Play.Send("panel_outCoin", "btnBuyClick");
		Engine.Frame(Play.Step);
		Assert.Equal("purchase_screen", Engine.CurrentScene);

		XElement purchase = Config("Purchase");
		GameObject[] rows = Children(GameObject.Find("UIGrid"));
		Assert.Equal(purchase.Element("purchase").Attribute("purchaseNumberItem").Value, rows.Length.ToString());
		foreach (GameObject row in rows)
		{
			// Row names have the item number at index 5, so "Item_2…" maps to the Item2 element.
			XElement item = purchase.Element("Item" + row.name.Substring(5, 1));
			Assert.Equal(item.Attribute("coins").Value, Play.Text(row.name + "/lbCoins"));
			// The price is printed as the parsed float followed by " USD".
			Assert.Equal(float.Parse(item.Attribute("price").Value) + " USD", Play.Text(row.name + "/lbMoney"));
		}

		GameObject second = rows.Single(o => o.name.StartsWith("Item_2"));
		GameObject buy = Children(second).Single(o => o.activeSelf && o.GetComponent<BuyCoins>() != null);
		XElement bought = purchase.Element("Item2");
		int coins = Play.Coins;
		// With no paid answer a press only logs BuyCoinsFailed and leaves the coins unchanged.
		string log = Log(() => buy.SendMessage("OnMouseDown"));
		Assert.Contains("BuyCoinsFailed", log);
		Assert.Equal(coins, Play.Coins);
		// Only the next purchase is answered as paid, so two presses add the item's coins plus
		// coinsExtra just once.
		AndroidJavaClass.AnswerNextPurchasePaid();
		buy.SendMessage("OnMouseDown");
		buy.SendMessage("OnMouseDown");
		Assert.Equal(coins + int.Parse(bought.Attribute("coins").Value) + int.Parse(bought.Attribute("coinsExtra").Value), Play.Coins);

		// Closing returns to the room that opened the purchase screen.
		Play.Send("BuyCoins_menu", "btnCloseClick");
		Assert.Equal("Room_Vegas_BlackJack", Engine.CurrentScene);
	}

	[Fact]
	public void Navigation_BackHomeAndRoomBack()
	{
		Play.Start("City");
		// City has no parent: its back button is gray and does nothing.
		Assert.Equal("back_btn_gray", Play.Get<UISlicedSprite>("Menu_Back").spriteName);
		Play.Send("Menu_Back", "clickBack");
		Play.Wait(0.1f);
		Assert.Equal("City", Engine.CurrentScene);
		Play.Start("Lobby_Macau");
		Play.Send("Menu_Back", "clickBack");
		Assert.Equal("City", Engine.CurrentScene);
		Play.Start("Room_Macau_Poker");
		Assert.Equal("back_btn", Play.Get<UISlicedSprite>("Menu_Back").spriteName);
		// A room's Menu_Back leads to its lobby, while the home button and View's btnBackClick
		// both lead to City.
		Play.Send("Menu_Back", "clickBack");
		Assert.Equal("Lobby_Macau", Engine.CurrentScene);
		Play.Start("Room_Macau_Poker");
		Play.Send("Panel_menu", "btnHomeClick");
		Assert.Equal("City", Engine.CurrentScene);
		Play.Start("Room_Macau_Poker");
		Play.Send("View", "btnBackClick");
		Assert.Equal("City", Engine.CurrentScene);
	}

	[Fact]
	public void Language_SelectingChineseSwitchesLocalization()
	{
		Play.Start("City");
		UIPopupList list = Play.Get<UIPopupList>("LanguageSelection");
		Assert.Equal(new[] { "English", "Chinese" }, list.items);
		Assert.Equal("English", list.selection);
		// Changing the selection takes effect after one frame.
		list.selection = "Chinese";
		Engine.Frame(Play.Step);
		Assert.Equal("Chinese", Localization.instance.currentLanguage);
	}

	/// <summary>
	/// Sends pause and then resume to every object, then waits 0.2 seconds for the work the resume
	/// starts.
	/// </summary>
	static void Pause()
	{
		foreach (GameObject o in Engine.Objects)
			o.SendMessage("OnApplicationPause", true);
		foreach (GameObject o in Engine.Objects)
			o.SendMessage("OnApplicationPause", false);
		Play.Wait(0.2f);
	}

	[Fact]
	public void Pause_ResyncsTheUsersCoinsToTheServer()
	{
		EmptyServer();
		Play.Start("City");
		// After the server is emptied, this first pause and resume must leave exactly one device
		// user, which Single below requires.
		Pause();
		PlayerPrefs.SetInt("c_user_coin", 1234);
		// The server names the user's settings record; the sync keeps it for the next download.
		ParseInstance user = DeviceUser().Single();
		user.Set("parameter_id", "vip");
		user.Update();
		try
		{
			Pause();
			// After the second pause the server's coin field and the local coins both hold the
			// 1234 stored in PlayerPrefs.
			Assert.Equal(1234, DeviceUser().Single().Get<int>("coin"));
			Assert.Equal(1234, Play.Coins);
			Assert.Equal("vip", new XMLParameterReader().getParameter("code", "code"));
		}
		finally
		{
			// Deleted even on failure, so later parameter reads don't find the file this test
			// caused to be written.
			File.Delete(Application.persistentDataPath + "/_Config/GameParameter.xml");
		}
	}

	[Fact]
	public void ServerTools_InitParameterWithoutRecordLogsErrorAndTestQueryWorks()
	{
		EmptyServer();
		Play.Load("UniParse_Tool");
		ParseClass parameters = new ParseClass("/classes/c_parameter");
		string log = Log(() =>
		{
			// With no parameter record, initParameter prints a line that is exactly "error",
			// prints no "commit ok" and creates no record with that id.
			Play.Send("UniParse_Tool", "initParameter");
			Play.Wait(0.2f);
		});
		Assert.Contains("error", log.Split('\n').Select(l => l.Trim()));
		Assert.DoesNotContain("commit ok", log);
		Assert.Empty(parameters.List("objectId=64XIGo4ClT").items);

		// Once a record with code "default" exists, TestQuery puts "work well " on LB, trailing
		// space included.
		ParseInstance record = parameters.New();
		record.Set("code", "default");
		record.Create();
		Play.Send("UniParse_Tool", "TestQuery");
		Play.Wait(0.1f);
		Assert.Equal("work well ", Play.Text("LB"));
		EmptyServer();
	}

	[Fact]
	public void Components_MatchScaleResultPanelKeyAndCardFlip()
	{
		// Twice the width scales the Background to x 2; the width is restored in finally so other
		// tests keep 1136.
		Screen.width = 2272;
		try
		{
			Play.Start("Room_Vegas_Triple3");
		}
		finally
		{
			Screen.width = 1136;
		}
		Assert.Equal(new Vector3(2, 1, 1), GameObject.Find("Background").transform.localScale);

		GameObject panel = Engine.Objects.Single(o => o.name == "panel_gameResult");
		// The panel is activated by hand; it stays open for a frame and a key press then closes
		// it.
		panel.SetActive(true);
		Engine.Frame(Play.Step);
		Assert.True(panel.activeSelf);
		Input.PressKey();
		Engine.Frame(Play.Step);
		Assert.False(panel.activeSelf);

		View_Card card = new GameObject("card").AddComponent<View_Card>();
		card.lbMoney = new GameObject("lbMoney").AddComponent<UILabel>();
		card.spBG = new GameObject("spBG").AddComponent<UISprite>();
		card.atlas = new GameObject("atlas").AddComponent<UIAtlas>();
		// initCard leaves the amount blank on the fore sprite. After openCard the amount is still
		// blank at 0.5 seconds; by 2.5 seconds it shows "$2.5" on the back sprite with the
		// rotation back at zero.
		card.initCard(2.5f);
		Assert.Equal("", card.lbMoney.text);
		Assert.Equal("Match3_head_fore", card.spBG.spriteName);
		card.openCard();
		Play.Wait(0.5f);
		Assert.Equal("", card.lbMoney.text);
		Play.Wait(2);
		Assert.Equal("$" + 2.5f, card.lbMoney.text);
		Assert.Equal("Match3_head_back", card.spBG.spriteName);
		Assert.Equal(Vector3.zero, card.transform.eulerAngles);
	}

	static ArrayList Cards(params float[] values)
	{
		return new ArrayList(values.Select(v => new BaseMatch3Card(v)).ToArray());
	}

	static float Triples(ArrayList cards)
	{
		// Reference payout: each money value held by three or more cards adds once.
		return cards.Cast<BaseMatch3Card>().GroupBy(c => c.money).Where(g => g.Count() >= 3).Sum(g => g.Key);
	}

	[Fact]
	public void Components_BrainsLevelWriterAndDeckIndexCards()
	{
		// 5 and 1 each appear three times and 2 only twice, so the result is 5 + 1 = 6.
		Assert.Equal(6f, new Match3_Six().GameResults(Cards(5, 2, 5, 1, 2, 5, 1, 3, 1)));
		BrainMatch3ForSixCard old = new BrainMatch3ForSixCard();
		for (int i = 0; i < 50; i++)
		{
			foreach (Match3 brain in new Match3[] { new Match3_Six(), new Match3_Twelve() })
			{
				ArrayList cards = brain.newCardList();
				Assert.Equal(brain is Match3_Six ? 6 : 12, cards.Count);
				Assert.Equal(Triples(cards), brain.GameResults(cards));
			}
			ArrayList six = old.newGameCardList(match3Type.six);
			Assert.Equal(6, six.Count);
			Assert.Equal(Triples(six), old.resultBycardlist(six));
		}

		Assert.NotNull(new XMLLVWriter().getElemnet("root"));

		string[] suits = { "club", "diamond", "heart", "spade" };
		for (int s = 0; s < 4; s++)
		{
			// Index 13·s + r gives suit s in the order club, diamond, heart, spade; r 0 is the
			// ace, 9 the ten and 12 the king.
			Assert.Equal(suits[s] + "_A", new Poker_Card(13 * s).NameString());
			Assert.Equal(suits[s] + "_10", new Poker_Card(13 * s + 9).NameString());
			Assert.Equal(suits[s] + "_K", new Poker_Card(13 * s + 12).NameString());
		}
	}
}
