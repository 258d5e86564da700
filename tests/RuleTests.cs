/*
 * Checks the card games' dealing and payout rules, the level table, the lobby and room coin gates,
 * the settings download, purchases and the paint brush, all through the game's own classes and
 * scenes. Dealing is random, so those tests sample Rounds rounds. They also count wins, and a
 * final InRange shows that both outcomes came up. Table values come from the parameter file
 * through Setting, so the assertions follow whatever that file holds rather than fixed numbers.
 * Scene tests drive Play.Start, Play.Send and Play.Wait, then read Play.Coins and
 * Engine.CurrentScene. Tests that change the culture, a file or the server record restore them in
 * finally blocks.
 */
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules, branches and error paths the jobs rest on, through the game's own classes. Dealing is
/// unseeded, so the dealing rules are checked over many rounds.
/// </summary>
public class RuleTests
{
	/// <summary>
	/// At a win rate near 30%, the chance of no win in 300 rounds is vanishingly small. The win
	/// count must also stay below Rounds, so a branch that always wins fails too.
	/// </summary>
	const int Rounds = 300;

	static string Setting(string node, string attribute)
	{
		// Builds a new reader on each call, so no reader object is kept between lookups.
		return new XMLParameterReader().getParameter(node, attribute);
	}

	/// <summary>
	/// Opens Match3_Nine's two dealing branches, which newCardList picks between at random.
	/// </summary>
	class OpenNine : Match3_Nine
	{
		public OpenNine(string money, string flex) : base(money, flex)
		{
		}

		public ArrayList Lost()
		{
			// Calls the losing deal directly, so its output can be checked apart from
			// newCardList's random choice.
			return outputLostCardValuelist();
		}

		public ArrayList Win()
		{
			return outputWinCardValuelist();
		}
	}

	/// <summary>
	/// Counts how often each value occurs, largest count first: 3,3,3,6,6,9 gives [3,2,1]. The
	/// items must be boxed floats, or Cast throws.
	/// </summary>
	static int[] Multiplicities(IEnumerable values)
	{
		return values.Cast<float>().GroupBy(v => v).Select(g => g.Count()).OrderByDescending(n => n).ToArray();
	}

	static ArrayList Cards(params float[] values)
	{
		// Wraps each value in a BaseMatch3Card, so GameResults sees hand-built cards in the dealt
		// form.
		ArrayList cards = new ArrayList();
		foreach (float v in values)
			cards.Add(new BaseMatch3Card(v));
		return cards;
	}

	[Fact]
	public void Match3NineLosingRoundsHoldNoTripleAndWinningRoundsExactlyOne()
	{
		string money = Setting("vegas_match3", "arrAllMoney");
		OpenNine nine = new OpenNine(money, Setting("vegas_match3", "arrAllFlex"));
		// Skip(1) leaves out the table's first entry, so the checks below fail if a deal ever uses
		// it.
		float[] prizes = money.Split(',').Skip(1).Select(float.Parse).ToArray();
		int wins = 0;
		for (int i = 0; i < Rounds; i++)
		{
			ArrayList lost = nine.Lost();
			Assert.Equal(9, lost.Count);
			// A losing deal may hold pairs but no value three times.
			Assert.True(Multiplicities(lost)[0] <= 2, "lost round holds a triple: " + string.Join(",", lost.Cast<float>()));
			Assert.All(lost.Cast<float>(), v => Assert.Contains(v, prizes));

			ArrayList won = nine.Win();
			Assert.Equal(9, won.Count);
			int[] counts = Multiplicities(won);
			// Exactly one triple: the top count is 3 and the next at most 2. So 3,3,3,6,6,...
			// passes, while two triples fail on counts[1].
			Assert.True(counts[0] == 3 && counts[1] <= 2, "won round: " + string.Join(",", won.Cast<float>()));
			Assert.All(won.Cast<float>(), v => Assert.Contains(v, prizes));

			ArrayList cards = nine.newCardList();
			Assert.Equal(9, cards.Count);
			int[] dealt = Multiplicities(cards.Cast<BaseMatch3Card>().Select(c => c.money).ToArray());
			// Whatever branch was taken, the deal must match either the losing shape or the
			// winning shape.
			Assert.True(dealt[0] <= 2 || (dealt[0] == 3 && dealt[1] <= 2));
			if (dealt[0] == 3)
				wins++;
		}
		// Both branches of newCardList come up (about 30% wins).
		Assert.InRange(wins, 1, Rounds - 1);
	}

	[Fact]
	public void Match3GameResultsSumsEveryTriple()
	{
		Match3 brain = new Match3_Nine(Setting("vegas_match3", "arrAllMoney"), Setting("vegas_match3", "arrAllFlex"));
		Assert.Equal(0f, brain.GameResults(Cards(3, 6, 3, 9, 6, 12, 15, 30, 150)));
		// Each value seen three or more times pays its value once. Here the three 9s pay 9 and the
		// two 3s nothing. Below, 300 and 9 give 309, and 300 and 15 give 315.
		Assert.Equal(9f, brain.GameResults(Cards(15, 9, 3, 9, 6, 9, 3, 30, 150)));
		Assert.Equal(309f, brain.GameResults(Cards(300, 9, 3, 300, 9, 6, 300, 9, 3)));
		Assert.Equal(315f, brain.GameResults(Cards(300, 15, 300, 15, 15, 300, 6, 6, 3)));
		// Four of a kind is one triple and a spare card, not two triples.
		Assert.Equal(6f, brain.GameResults(Cards(6, 3, 6, 6, 12, 6, 9, 3, 150)));
	}

	[Fact]
	public void BlackJackHandsLieOnTheirSideOfTheDealerTotal()
	{
		BlackJack bj = new BlackJack(Setting("vegas_black", "arrAllMoney"), Setting("vegas_black", "arrAllFlex"));
		int wins = 0;
		for (int i = 0; i < Rounds; i++)
		{
			BJ_GameData data = bj.newGame();
			// The dealer total always lies in 17..19, and no hand ties it.
			Assert.InRange(data.Total, 17, 19);
			Assert.Equal(3, data.Hands.Count);
			List<BJHand> above = data.Hands.Where(h => h.Point > data.Total).ToList();
			// At most one of the three hands beats the dealer.
			Assert.True(above.Count <= 1);
			foreach (BJHand hand in data.Hands)
			{
				Assert.NotEqual(data.Total, hand.Point);
				Assert.InRange(hand.Point, 4, 21);
				Assert.Contains(hand.moeny, bj.arrwinMoney);
			}
			// checkGame must pay exactly the money of the hands above the total, so it equals
			// their sum.
			Assert.Equal(above.Sum(h => h.moeny), bj.checkGame());
			wins += above.Count;
		}
		Assert.InRange(wins, 1, Rounds - 1);
	}

	[Fact]
	public void BlackJackCheckPaysOnlyHandsAboveTheTotal()
	{
		BlackJack bj = new BlackJack(Setting("vegas_black", "arrAllMoney"), Setting("vegas_black", "arrAllFlex"));
		// Sets gamedata directly, bypassing newGame, to pin the comparison. Against 18, the hands
		// at 19 and 21 pay 5+3=8, while the tie at 18 and the 4 pay nothing.
		bj.gamedata.Total = 18;
		bj.gamedata.Hands = new List<BJHand> { Hand(19, 5), Hand(18, 50), Hand(21, 3), Hand(4, 100) };
		Assert.Equal(8f, bj.checkGame());
		bj.gamedata.Hands = new List<BJHand> { Hand(18, 5), Hand(17, 10), Hand(12, 1) };
		Assert.Equal(0f, bj.checkGame());
		// Without settings the tables hold the lose case alone.
		BlackJack bare = new BlackJack();
		bare.newGame();
		Assert.Equal(0f, bare.checkGame());
	}

	[Fact]
	public void MoneyTablesReadTheirDecimalPointOnADeviceThatWritesDecimalCommas()
	{
		// Saved so the finally block can restore the runner's culture.
		CultureInfo device = CultureInfo.CurrentCulture;
		CultureInfo comma = (CultureInfo)CultureInfo.InvariantCulture.Clone();
		// Comma decimals with dot grouping, so a parse that follows the current culture would
		// misread a value like 1.5.
		comma.NumberFormat.NumberDecimalSeparator = ",";
		comma.NumberFormat.NumberGroupSeparator = ".";
		CultureInfo.CurrentCulture = comma;
		try
		{
			float[] prizes = { 1.5f, 2.5f, 3.5f, 4.5f, 5.5f };
			// The leading 0 is the entry that arrwinMoney leaves out; the five decimals after it
			// must come through unchanged.
			string money = "0,1.5,2.5,3.5,4.5,5.5", flex = "1,1,1,1,1,1";
			Assert.Equal(prizes, new BlackJack(money, flex).arrwinMoney);
			Assert.Equal(prizes, new SGRPoker(money, flex).arrwinMoney);
			// The four extra "1" arguments fill the seven-count and hand tables with single
			// entries.
			Assert.Equal(prizes, new SGRTriple3(money, flex, "1", "1", "1", "1").arrwinMoney);
			Assert.All(new OpenNine(money, flex).Lost().Cast<float>(), v => Assert.Contains(v, prizes));
		}
		finally
		{
			// Restored in finally, so a failing assert cannot leave the comma culture set for
			// other tests.
			CultureInfo.CurrentCulture = device;
		}
	}

	static BJHand Hand(int point, float money)
	{
		// Declared without new and filled field by field, which compiles only because BJHand is a
		// struct with every field assigned before return.
		BJHand hand;
		hand.Point = point;
		hand.moeny = money;
		return hand;
	}

	[Fact]
	public void BlackJackTwoCardsSumToThePoint()
	{
		// Hands run from 4 (lowest losing point) to 21; a card is 2..10 or an ace counted 11.
		for (int point = 4; point <= 21; point++)
			for (int i = 0; i < 50; i++)
			{
				BJHand_TwoCard cards = BlackJackHelper.builtPoint(point);
				Assert.Equal(point, cards.Point1 + cards.Point2);
				// Since each card is 2..11, point 4 can only be 2+2 and point 21 only 10+11.
				Assert.InRange(cards.Point1, 2, 11);
				Assert.InRange(cards.Point2, 2, 11);
			}
	}

	/// <summary>
	/// The hand's type in SGRPoker's numbering: 0 royal flush .. 8 one pair, 9 high card.
	/// </summary>
	static int PokerType(List<Poker_Card> hand)
	{
		// Counts of each point, largest first: a full house gives [3,2] and two pair gives
		// [2,2,1].
		int[] counts = hand.GroupBy(c => c.point).Select(g => g.Count()).OrderByDescending(n => n).ToArray();
		int[] points = hand.Select(c => c.point).OrderBy(p => p).ToArray();
		bool flush = hand.All(c => c.deck == hand[0].deck);
		// Ace-high straight: A,10,J,Q,K, with the ace stored as point 1.
		bool aceHigh = points.SequenceEqual(new int[] { 1, 10, 11, 12, 13 });
		// A straight needs five distinct points spanning exactly 4, as with 5..9 or A..5 (1..5),
		// or the ace-high set.
		bool straight = counts.Length == 5 && (points[4] - points[0] == 4 || aceHigh);
		if (straight && flush)
			return aceHigh ? 0 : 1;
		// Checks run from strongest to weakest, so a full house is found before a flush and a
		// flush before a straight.
		if (counts[0] == 4)
			return 2;
		if (counts[0] == 3 && counts[1] == 2)
			return 3;
		if (flush)
			return 4;
		if (straight)
			return 5;
		if (counts[0] == 3)
			return 6;
		if (counts[0] == 2)
			return counts[1] == 2 ? 7 : 8;
		return 9;
	}

	[Fact]
	public void PokerWinnerHoldsTheStrongerHandOfFiveDistinctCards()
	{
		string money = Setting("vegas_poker", "arrAllMoney");
		string flex = Setting("vegas_poker", "arrAllFlex");
		int wins = 0;
		for (int i = 0; i < Rounds; i++)
		{
			SGRPoker round = new SGRPoker(money, flex);
			foreach (List<Poker_Card> hand in new List<Poker_Card>[] { round.maker_cards, round.hand_cards_one })
			{
				Assert.Equal(5, hand.Count);
				Assert.All(hand, c => Assert.InRange(c.point, 1, 13));
				// Distinct names mean no card repeats within a hand.
				Assert.Equal(5, hand.Select(c => c.NameString()).Distinct().Count());
			}
			int player = PokerType(round.hand_cards_one);
			int dealer = PokerType(round.maker_cards);
			// Range 0..8 rejects type 9: neither dealt hand may be high card only.
			Assert.InRange(player, 0, 8);
			Assert.InRange(dealer, 0, 8);
			// A smaller type is a stronger hand.
			Assert.True(round.result.isWin ? player < dealer : player > dealer,
				"win " + round.result.isWin + ": player type " + player + ", dealer type " + dealer);
			Assert.Contains(round.result.money, round.arrwinMoney);
			if (round.result.isWin)
				wins++;
		}
		Assert.InRange(wins, 1, Rounds - 1);
	}

	[Fact]
	public void TriplePaysMoneyTimesSevensOfTheWinningRows()
	{
		// Table names listed in the order SGRTriple3's constructor takes them.
		string[] names = { "arrAllMoney", "arrAllFlex", "arrSevenCount", "arrSevenCountFlex", "arrwinHands", "arrwinHandsFlex" };
		string[] s = names.Select(n => Setting("vegas_triple", n)).ToArray();
		int wins = 0;
		for (int i = 0; i < Rounds; i++)
		{
			SGRTriple3 card = new SGRTriple3(s[0], s[1], s[2], s[3], s[4], s[5]);
			Assert.Equal(5, card.hands.Count);
			float sum = 0;
			foreach (TripleHand hand in card.hands)
			{
				Assert.Equal(3, hand.points.Count);
				Assert.All(hand.points, p => Assert.InRange(p, 1, 9));
				// count7 must equal the sevens actually in the row.
				Assert.Equal(hand.count7, hand.points.Count(p => p == 7));
				Assert.Contains((float)hand.money, card.arrwinMoney);
				// Each row pays its money once per seven it holds.
				sum += hand.money * hand.count7;
			}
			Assert.Equal(sum, card.result.money);
			// A round is won exactly when some row holds a seven.
			Assert.Equal(card.result.isWin, card.hands.Any(h => h.count7 > 0));
			if (card.result.isWin)
			{
				wins++;
				Assert.True(card.result.money > 0);
			}
		}
		Assert.InRange(wins, 1, Rounds - 1);
	}

	[Fact]
	public void WeightedPicksAtTheEdgesOfTheirWeights()
	{
		SGameResult odds = new SGameResult();
		// A draw equal to a running sum belongs to the next weight; past the last, index 0.
		int[] pair = { 20, 10 };
		Assert.Equal(0, odds.Flex_Index(0, pair));
		Assert.Equal(0, odds.Flex_Index(19, pair));
		Assert.Equal(1, odds.Flex_Index(20, pair));
		Assert.Equal(1, odds.Flex_Index(29, pair));
		Assert.Equal(0, odds.Flex_Index(30, pair));
		// Zero weights are never picked.
		int[] gaps = { 0, 5, 0, 5 };
		// With {0,5,0,5}, the running sums are 0,5,5,10, so draws 0..4 land on index 1 and 5..9 on
		// index 3.
		Assert.Equal(1, odds.Flex_Index(0, gaps));
		Assert.Equal(1, odds.Flex_Index(4, gaps));
		Assert.Equal(3, odds.Flex_Index(5, gaps));
		Assert.Equal(0, odds.Flex_Index(6, new int[] { 7 }));

		for (int i = 0; i < 200; i++)
		{
			// Repeated 200 times because money_by_flex draws at random, and the only nonzero
			// weight must win every time.
			Assert.Equal(2f, odds.money_by_flex(new float[] { 1, 2, 3 }, new int[] { 0, 5, 0 }));
			Assert.Equal(4f, odds.money_by_flex(new float[] { 4 }, new int[] { 7 }));
			// Weights summing to 0 pay nothing.
			Assert.Equal(0f, odds.money_by_flex(new float[] { 4, 8 }, new int[] { 0, 0 }));

			// No win weight, or the lose weight alone: always lost; the prize comes from the win tables.
			SResult lost = odds.just_win(new int[] { 10, 0 }, new float[] { 0, 4 }, new int[] { 0, 3 }, new float[] { 4, 8 });
			Assert.False(lost.isWin);
			Assert.Equal(8f, lost.money);
			Assert.False(odds.just_win(new int[] { 10 }, new float[] { 0 }, new int[] { 1 }, new float[] { 5 }).isWin);
		}
	}

	[Fact]
	public void UserLevelsUpOverSeveralLevelsAtOnceAndPastFifty()
	{
		// Clears stored prefs so the new user cannot carry a saved level; the test then expects
		// level 1.
		PlayerPrefs.DeleteAll();
		c_user user = new c_user(null);
		XMLLVReader levels = new XMLLVReader();
		Assert.Equal(1, user.lv);
		// Exp for levels 1, 2 and 3 plus 7: addExp passes three levels in one call, returns true,
		// and keeps 7 as the remainder.
		Assert.True(user.addExp(levels.up_exp(1) + levels.up_exp(2) + levels.up_exp(3) + 7));
		Assert.Equal(4, user.lv);
		Assert.Equal(7, user.exp);
		// Returns false when no level is reached.
		Assert.False(user.addExp(1));
		Assert.Equal(4, user.lv);
		Assert.Equal(8, user.exp);

		// Past the table's last level each level needs 2000 more than level 50; the bonus stays.
		Assert.Equal(levels.up_exp(50) + 6000, levels.up_exp(53));
		Assert.Equal(levels.up_bonus(50), levels.up_bonus(60));
		Assert.Equal(2500, levels.up_bonus(50));
		user.lv = 50;
		user.exp = 0;
		// From level 50, up_exp(50) reaches 51, and up_exp(51) = up_exp(50)+2000 reaches 52. The 5
		// that remains is the new exp.
		Assert.True(user.addExp(levels.up_exp(50) + levels.up_exp(50) + 2000 + 5));
		Assert.Equal(52, user.lv);
		Assert.Equal(5, user.exp);
	}

	[Theory]
	[InlineData(-1)]
	[InlineData(0)]
	[InlineData(1)]
	public void LobbyEntersARoomOnlyWhenCoinsCoverItsCost(int spare)
	{
		int cost = int.Parse(Setting("vegas_black", "cost"));
		// Coins of cost-1, cost and cost+1 cover short, exact and surplus.
		Play.Start("Lobby_Vegas", cost + spare);
		Play.Send("View", "btnBlackJackeClick");
		Play.Wait(0.2f);
		if (spare < 0)
		{
			Assert.Equal("Lobby_Vegas", Engine.CurrentScene);
			Assert.NotNull(GameObject.Find("panel_outCoin"));
			// A refused entry leaves coins unchanged.
			Assert.Equal(cost + spare, Play.Coins);
		}
		else
		{
			// Entering only checks; the room's first round takes the cost.
			Assert.Equal("Room_Vegas_BlackJack", Engine.CurrentScene);
			Assert.Null(GameObject.Find("panel_outCoin"));
			Assert.Equal(spare, Play.Coins);
		}
	}

	[Fact]
	public void RoomDealsWhileCoinsCoverTheCostThenRefuses()
	{
		int cost = int.Parse(Setting("vegas_black", "cost"));
		// The first round is dealt and charged on entry, leaving cost.
		Play.Start("Room_Vegas_BlackJack", 2 * cost);
		Assert.Equal(cost, Play.Coins);
		Play.Send("View", "btnNextClick");
		// The next round takes the rest, so exactly enough coins still deals.
		Assert.Equal(0, Play.Coins);
		Assert.Null(GameObject.Find("panel_outCoin"));
		// With 0 left, the deal is refused, the out-of-coins panel appears and coins stay 0.
		Play.Send("View", "btnNextClick");
		Assert.Equal(0, Play.Coins);
		Assert.NotNull(GameObject.Find("panel_outCoin"));
	}

	[Theory]
	[InlineData(1)]
	[InlineData(0)]
	public void LoadingWritesEveryDownloadedSettingOnlyWhenTheServerIsNewer(int versionStep)
	{
		// Saved beside the packaged settings, which a device can't write.
		string path = Application.persistentDataPath + "/_Config/GameParameter.xml";
		string original = (Resources.Load("_Config/GameParameter") as TextAsset).text;
		XmlDocument local = new XmlDocument();
		local.LoadXml(original);
		// A new server record, created below and changed again in finally.
		ParseInstance record = new ParseClass("/classes/c_parameter").New();
		try
		{
			// A step of 1 makes the server newer; a step of 0 makes it equal, which must write
			// nothing.
			int version = int.Parse(Setting("version", "version")) + versionStep;
			record.Set("code", "default");
			record.Set("version", version.ToString());
			// node/attribute -> the server's new value; the server names a game node's setting
			// node_attribute, the others by the attribute alone.
			Dictionary<string, string> sent = new Dictionary<string, string>();
			foreach (XmlElement node in local.DocumentElement.ChildNodes)
				foreach (XmlAttribute a in node.Attributes)
				{
					// version, code and default_lv are left out of the upload; the end of the test
					// checks that code and default_lv keep their local values.
					if (node.Name == "version" || node.Name == "code" || a.Name == "default_lv")
						continue;
					// A leading 1 makes each value differ from the local one, so " 300" is sent as
					// "1300".
					string value = "1" + a.Value.TrimStart();
					record.Set(node.Name.Contains("_") ? node.Name + "_" + a.Name : a.Name, value);
					sent[node.Name + "/" + a.Name] = value;
				}
			// Uploaded before the Loading scene starts, so loading finds it.
			record.Create();
			int maxTime = int.Parse(Setting("LoadingScense", "Loading_maxTime"));

			Play.Start("Loading");
			Play.Wait(1);
			Assert.True(maxTime > 1);
			Assert.Equal("City", Engine.CurrentScene);

			if (versionStep == 0)
			{
				Assert.False(File.Exists(path));
				return;
			}
			XmlDocument saved = new XmlDocument();
			saved.Load(path);
			foreach (KeyValuePair<string, string> s in sent)
			{
				string[] p = s.Key.Split('/');
				// Every sent value must be saved under its own node and attribute.
				Assert.Equal(s.Value, ((XmlElement)saved.DocumentElement.SelectSingleNode(p[0])).GetAttribute(p[1]));
			}
			// Setting now reads the saved file: version comes from the server, while default_lv
			// and code stay local.
			Assert.Equal(version.ToString(), Setting("version", "version"));
			Assert.Equal(local.SelectSingleNode("//user/@default_lv").Value, Setting("user", "default_lv"));
			Assert.Equal(local.SelectSingleNode("//code/@code").Value, Setting("code", "code"));
			Assert.True(sent.Count >= 49);
		}
		finally
		{
			File.Delete(path);
			// Moving code away from "default" leaves the record in place but no longer under the
			// code set above.
			record.Set("code", "retired by RuleTests");
			record.Update();
		}
	}

	[Fact]
	public void PurchaseAddsItemCoinsAndExtraOnlyWhenPaid()
	{
		Play.Start("purchase_screen", 100);
		Play.Wait(0.1f);
		XMLParameterReader items = new XMLParameterReader(XMLParameterReader.xmlPathPurchase);
		// A paid purchase should add the item's coins plus its extra coins.
		int bought = int.Parse(items.getParameter("Item2", "coins")) + int.Parse(items.getParameter("Item2", "coinsExtra"));
		Assert.True(int.Parse(items.getParameter("Item2", "coinsExtra")) > 0);
		// The second row is a clone of the first; an item with extra coins shows buy1.
		string button = "Item_2(Clone)/buy1";
		Assert.NotNull(GameObject.Find(button));

		// Without a paid answer, pressing buy adds nothing.
		Play.Send(button, "OnMouseDown");
		Play.Wait(0.1f);
		Assert.Equal(100, Play.Coins);

		// Only the next purchase is answered as paid; the third press shows that coins are not
		// added again.
		AndroidJavaClass.AnswerNextPurchasePaid();
		Play.Send(button, "OnMouseDown");
		Play.Wait(0.1f);
		Assert.Equal(100 + bought, Play.Coins);

		Play.Send(button, "OnMouseDown");
		Play.Wait(0.1f);
		Assert.Equal(100 + bought, Play.Coins);
	}

	static float SegmentDistance(Vector2 p, Vector2 a, Vector2 b)
	{
		Vector2 ab = b - a;
		// Projects p onto the segment and clamps t to 0..1. A zero-length segment gives t=0, so a
		// dab measures distance to its single point.
		float t = ab.sqrMagnitude > 0 ? Mathf.Clamp01(Vector2.Dot(p - a, ab) / ab.sqrMagnitude) : 0;
		return Vector2.Distance(p, a + ab * t);
	}

	[Fact]
	public void PaintLineClearsAlongTheStrokeOnly()
	{
		const float rad = 8;
		Drawing.NumSamples = Samples.Samples4;
		// A slanted stroke and a dab (from == to).
		Vector2[][] strokes = { new[] { new Vector2(10, 12), new Vector2(50, 44) }, new[] { new Vector2(30, 30), new Vector2(30, 30) } };
		foreach (Vector2[] stroke in strokes)
		{
			Texture2D tex = new Texture2D(64, 64);
			Color[] white = new Color[64 * 64];
			for (int i = 0; i < white.Length; i++)
				white[i] = new Color(1, 1, 1, 1);
			tex.SetPixels(white);
			// Hardness 2: full cover within rad/2 of the stroke, fading to none at rad.
			Drawing.PaintLine(stroke[0], stroke[1], rad, new Color32(0, 0, 0, 0), 2, tex);
			int edge = 0;
			for (int y = 0; y < 64; y++)
				for (int x = 0; x < 64; x++)
				{
					float d = SegmentDistance(new Vector2(x, y), stroke[0], stroke[1]);
					Color c = tex.GetPixel(x, y);
					// Three bands are checked: within 3 fully cleared, at rad+1 or more untouched
					// white, and 4.5..7.5 partly cleared. The gaps between the bands are not
					// checked.
					if (d <= 3)
						Assert.Equal(0f, c.a);
					else if (d >= rad + 1)
						Assert.True(c.a == 1 && c.r == 1 && c.g == 1 && c.b == 1, "touched at " + x + "," + y);
					else if (d > 4.5f && d < 7.5f)
					{
						Assert.InRange(c.a, 0.01f, 0.99f);
						edge++;
					}
				}
			// At least one partial pixel shows that the brush fades at its edge rather than
			// cutting sharply.
			Assert.True(edge > 0);
		}
	}
}
