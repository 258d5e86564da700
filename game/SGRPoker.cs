/*
 * Deals a five-card showdown to match a result decided beforehand. just_win in SGameResult settles
 * the win and the money from lists parsed out of comma strings, and only then are two hands dealt
 * to fit that outcome. buildTheResult draws two different hand ranks and gives the stronger one to
 * the side that must win; buildCardList then calls one builder per rank. The builders share
 * helpers that work on zero-based points 0-12 and suit indexes 0-3. These helpers remove each
 * picked value from a working list, so no card repeats and no hand reaches a higher rank than
 * intended.
 */
using UnityEngine;
using System.Collections.Generic;

public class SGRPoker : SGameResult
{
    //reset max money list
	float[] arrAllMoney;
	//reset max flex list
	int[] arrAllFlex;
	//copy max money list
	public float[] arrwinMoney;
	//copy max flex list
	public int[] arrwinFlex;

    public List<Poker_Card> maker_cards;
    public List<Poker_Card> hand_cards_one;
    public SResult result;
    public float showMoney;

	public SGRPoker(string strAllMoney, string strAllFlex)
	{
		arrAllMoney = changeArrStringToArrFloat(strAllMoney);
		arrAllFlex = changeArrStringToArrInt(strAllFlex);

		arrwinMoney = copy_winMoney (arrAllMoney);
		arrwinFlex = copy_winFlex (arrAllFlex);

        // just_win and the copy methods are inherited; the SResult they produce supplies isWin and
        // money, which buildTheResult and the view read.
        result = just_win(arrAllFlex, arrAllMoney, arrwinFlex, arrwinMoney);
        buildTheResult(result.isWin);
        
	}

	int[] changeArrStringToArrInt(string arrString)
	{
		// Splits on commas, then parses with int.Parse in the current culture: "1,2,3" gives
		// [1,2,3]. An empty or non-numeric entry, such as the one an empty string produces, throws
		// FormatException.
		string[] intString = arrString.Split (',');
		int[] arrInt = new int[intString.Length];
		for (int i=0; i<intString.Length; i++) {
			arrInt [i] = int.Parse (intString [i]);
		}
		return arrInt;
	}
	
	
	
	/// <summary>
	/// float.Parse uses the invariant culture, so the decimal separator is a dot on every device.
	/// </summary>
	float[] changeArrStringToArrFloat(string arrString)
	{
		string[] floatString = arrString.Split (',');
		float[] arrFloat = new float[floatString.Length];
		for (int i=0; i<floatString.Length; i++) {
			arrFloat[i] = float.Parse(floatString[i], System.Globalization.CultureInfo.InvariantCulture);
		}
		return arrFloat;
	}

    void buildTheResult(bool isWin)
    {
        int typeCount = 8;
        // Random.Range with ints excludes the upper bound, so cardType is 1 to 8 and makerType is
        // 0 to cardType-1, always smaller. Smaller numbers are stronger hands in buildCardList, so
        // the two hands never tie.
        int cardType = Random.Range(1, typeCount + 1);//0-8 card list(card type) for player
        int makerType = Random.Range(0, cardType);//0-8 card list(card type) for maker
        if (isWin)
        {
            result.isWin = true;
            // On a win hand_cards_one gets the stronger rank; e.g. cardType 5 and makerType 2 give
            // the maker a straight and hand_cards_one four of a kind.
            maker_cards = buildCardList(cardType);
            hand_cards_one = buildCardList(makerType);
        }
        else
        {
            result.isWin = false;
            // On a loss the ranks swap, so maker_cards holds the stronger hand.
            maker_cards = buildCardList(makerType);
            hand_cards_one = buildCardList(cardType);
        }
        
    }
    List<Poker_Card> buildCardList(int type)
    {
        List<Poker_Card> hand_cards = null;
        // Rank 0 is strongest and 8 weakest, and case 6 builds three of a kind. A value outside
        // 0-8 returns null, though buildTheResult only passes 0-8.
        switch (type)
        {
            case 0://10-JQKA ROYAL_FLUSH (0-8) 9=royalflush
                hand_cards = build_royalflush();
                break;
            case 1://straight_flush (0-8) cards + 0-2 points
                hand_cards = build_straight_flush();
                break;
            case 2://four_a_kind  (0-12) cards + 1 point
                hand_cards = build_four_kind();
                break;
            case 3://full_house  (0-12) cards + 1 point
                hand_cards = build_full_house();
                break;
            case 4://flush  (0-3) cards + (0-9) no straight
                hand_cards = build_flush();
                break;
            case 5://straight  (0-3) cards + (0-2) points no flush
                hand_cards = build_straight();
                break;
            case 6://no straight no flush  (0-12) cards + (0-2) points
                hand_cards = build_three_kind();
                break;
            case 7://two_pair  (0-12) cards + 1 point
                hand_cards = build_two_pair();
                break;
            case 8://one_pair  (0-12) cards + 1 point
                hand_cards = build_pair();
                break;
        }
        return hand_cards;
    }
    List<Poker_Card> build_royalflush()
    {
        List<Poker_Card> hand_cards = new List<Poker_Card>();
        List<int> flushDeck = get_flush_deck(true);
        // Points 9, 10, 11, 12, 0 become 10, J, Q, K, A once Poker_Card adds one, all in one suit.
        List<int> straight_points = get_straight_point(true, true);
        for (int i = 0; i < 5; i++)
        {
            hand_cards.Add(new Poker_Card(straight_points[i], flushDeck[i]));
        }
        return hand_cards;
    }
    List<Poker_Card> build_full_house()
    {
        List<Poker_Card> hand_cards = new List<Poker_Card>();
        List<int> pointlist = getPointlist();
        // The triple's point is removed from pointlist, so the pair gets a different point and the
        // hand cannot become four of a kind.
        add_Num_Same_Card(ref hand_cards, ref pointlist, 3);
        add_Num_Same_Card(ref hand_cards, ref pointlist, 2);
        return hand_cards;
    }
    List<Poker_Card> build_four_kind()
    {
        List<Poker_Card> hand_cards = new List<Poker_Card>();
        List<int> pointlist = getPointlist();
        add_Num_Same_Card(ref hand_cards, ref pointlist, 4);
        // The kicker draws from the 12 points left, so it never matches the four.
        add_Num_Same_Card(ref hand_cards, ref pointlist, 1);
        return hand_cards;
    }
    List<Poker_Card> build_straight_flush()
    {
        List<Poker_Card> hand_cards = new List<Poker_Card>();
        List<int> flushDeck = get_flush_deck(true);
        // A start of 0 to 8 gives A-2-3-4-5 up to 9-10-J-Q-K, so a royal flush never comes from
        // here.
        List<int> straight_points = get_straight_point(true, false);
        for (int i = 0; i < 5; i++)
        {
            hand_cards.Add(new Poker_Card(straight_points[i], flushDeck[i]));
        }
        return hand_cards;
    }
    List<Poker_Card> build_three_kind()
    {
        List<Poker_Card> hand_cards = new List<Poker_Card>();
        List<int> pointlist = getPointlist();
        add_Num_Same_Card(ref hand_cards, ref pointlist, 3);
        // Two kickers with distinct new points keep the hand from turning into a full house or
        // four of a kind.
        add_Num_Same_Card(ref hand_cards, ref pointlist, 1);
        add_Num_Same_Card(ref hand_cards, ref pointlist, 1);
        return hand_cards;
    }
    List<Poker_Card> build_flush()
    {
        List<Poker_Card> hand_cards = new List<Poker_Card>();
        List<int> flushDeck = get_flush_deck(true);
        // Random points that do not form a straight, so the flush is not also a straight.
        List<int> straight_points = get_straight_point(false, false);
        for (int i = 0; i < 5; i++)
        {
            hand_cards.Add(new Poker_Card(straight_points[i], flushDeck[i]));
        }
        return hand_cards;
    }
    List<Poker_Card> build_straight()
    {
        List<Poker_Card> hand_cards = new List<Poker_Card>();
        // Mixed suits, so the straight is not also a flush.
        List<int> flushDeck = get_flush_deck(false);
        List<int> straight_points = get_straight_point(true, false);
        for (int i = 0; i < 5; i++)
        {
            hand_cards.Add(new Poker_Card(straight_points[i], flushDeck[i]));
        }
        return hand_cards;
    }
    List<Poker_Card> build_two_pair()
    {
        List<Poker_Card> hand_cards = new List<Poker_Card>();
        List<int> pointlist = getPointlist();
        add_Num_Same_Card(ref hand_cards, ref pointlist, 2);
        add_Num_Same_Card(ref hand_cards, ref pointlist, 2);
        // Three different points in all, so two pair cannot become a full house.
        add_Num_Same_Card(ref hand_cards, ref pointlist, 1);
        return hand_cards;
    }
    List<Poker_Card> build_pair()
    {
        List<Poker_Card> hand_cards = new List<Poker_Card>();
        List<int> pointlist = getPointlist();
        add_Num_Same_Card(ref hand_cards, ref pointlist, 2);
        add_Num_Same_Card(ref hand_cards, ref pointlist, 1);//onemore
        add_Num_Same_Card(ref hand_cards, ref pointlist, 1);//onemore
        add_Num_Same_Card(ref hand_cards, ref pointlist, 1);//onemore
        return hand_cards;
    }
    List<int> get_flush_deck(bool isFlush)
    {
        List<int> flushDeck = new List<int>();
        List<int> deckList = getDecklist();
        if (isFlush)
        {
            int flushDeckIndex = Random.Range(0, deckList.Count);
            for (int i = 0; i < 5; i++)
            {
                flushDeck.Add(flushDeckIndex);
            }
        }
        else
        {
            for (int i = 0; i < 4; i++)
            {
                flushDeck.Add(Random.Range(0, deckList.Count));
            }

            // If the first four suits all match, that suit is taken out of deckList and the fifth
            // comes from the other three; e.g. four 2s give a fifth from 0, 1 or 3. This works
            // because deckList holds 0-3, so each index equals its suit.
            bool isSame = true;
            int checkDeadDeck = flushDeck[0];
            for (int i = 1; i < flushDeck.Count; i++)
            {
                if (flushDeck[i] != checkDeadDeck)
                {
                    isSame = false;
                    break;
                }
            }
            if (isSame)
            {
                deckList.RemoveAt(flushDeck[0]);
                flushDeck.Add(deckList[Random.Range(0, deckList.Count)]);
            }
            else
            {
                flushDeck.Add(Random.Range(0, deckList.Count));
            }
        }
        return flushDeck;
    }

    List<int> get_straight_point(bool isStraight, bool isRoyal)
    { 
        List<int> straight_points = new List<int>();
        List<int> pointlist = getPointlist();
        
        if (isStraight)
        {
            int startPointIndex = 0;
            if (isRoyal)
            {
                // Start 9 means points 9-12 followed by 0, with the ace placed high after the
                // king.
                startPointIndex = 9;
            }
            else
            {
                startPointIndex = Random.Range(0, 9);
            }
            if (startPointIndex != 9)
            {
                for (int i = 0; i < 5; i++)
                {
                    straight_points.Add(startPointIndex + i);
                }
            }
            else
            {
                for (int i = 0; i < 4; i++)
                {
                    straight_points.Add(startPointIndex + i);
                }
                straight_points.Add(0);
            }
        }
        else
        {
            // Four distinct points are drawn without replacement; the fifth comes from
            // add_onemore_byfour, which rejects straights.
            for (int i = 0; i < 4; i++)
            {
                int index = Random.Range(0, pointlist.Count);
                straight_points.Add(pointlist[index]);
                pointlist.RemoveAt(index);
            }
            add_onemore_byfour(ref straight_points, ref pointlist);
        }
        return straight_points;
    }
    void add_onemore_byfour(ref List<int> list, ref List<int> points)
    {
        // Adds one unused random point, sorts the list and tests for five consecutive points,
        // including [0,1,2,3,4] and [0,9,10,11,12]. On a straight it drops the highest sorted
        // point, which need not be the one just added, and draws again. For example, [4,5,6,7]
        // plus 8 drops 8, and a draw of 11 gives [4,5,6,7,11]. Drawn points never return to
        // points.
        int index = Random.Range(0, points.Count);
        list.Add(points[index]);
        points.RemoveAt(index);

        list.Sort();
        //in case of repeat Straight,flush,Pair
        //add one more card make Pair whit last card
        //to remove this line add extra(Wasted) Same card logic
        bool isRepeatStraight_flush_Pair = true;
        if (list[0] == 0)
        {
            // With an ace (0) first, only a 1 or a 9 in second place can lead to a straight; the
            // loop checks that the rest follow on from list[1].
            if (list[1] == 1 || list[1] == 9)//maybe straight_flush
            {
                for (int i = 2; i < list.Count; i++)
                {
                    if (list[1] + i - 1 != list[i])
                    {
                        isRepeatStraight_flush_Pair = false;
                        break;
                    }
                }
            }
            else//no way
            {
                isRepeatStraight_flush_Pair = false;
            }
        }
        else
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list[0] + i != list[i])
                {
                    isRepeatStraight_flush_Pair = false;
                    break;
                }
            }
        }
        if (isRepeatStraight_flush_Pair)
        {
            list.RemoveAt(list.Count - 1);
            add_onemore_byfour(ref list, ref points);
        }
    }
    void add_Num_Same_Card(ref List<Poker_Card> oneHand, ref List<int> pointList, int sameCount)
    {
        int index = 0;
        int pointIndex_Num = 0;
        List<int> deckList = getDecklist();
        // The chosen point leaves pointList, so later calls on the same list get different points.
        index = Random.Range(0, pointList.Count);
        pointIndex_Num = pointList[index];
        pointList.RemoveAt(index);
        int deckCount = deckList.Count;
        // Random suits are removed until sameCount remain; e.g. sameCount 2 removes two of four,
        // which can leave 1 and 3, a diamond and a spade of that point.
        for (int i = 0; i < (deckCount - sameCount); i++)
        {
            index = Random.Range(0, deckList.Count);
            deckList.RemoveAt(index);
        }
        for (int i = 0; i < deckList.Count; i++)
        {
            oneHand.Add(new Poker_Card(pointIndex_Num, deckList[i]));
        }
    }

    List<int> getDecklist()
    {
        List<int> decklist = new List<int>();
        for (int i = 0; i < 4; i++)
        {
            decklist.Add(i);
        }
        return decklist;
    }
    List<int> getPointlist()
    {
        // Zero-based points 0-12; the Poker_Card constructors used here add one.
        List<int> pointlist = new List<int>();
        for (int i = 0; i < 13; i++)
        {
            pointlist.Add(i);
        }
        return pointlist;
    }
}
