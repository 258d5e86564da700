/*
 * Describes one playing card as a point and a suit, built either from a 0-51 index or from a point
 * and a suit index. It turns the card into a sprite name such as heart_Q. The constructors differ
 * in whether the given point is zero-based.
 */
using UnityEngine;

public class Poker_Card {
    //int new add
    public int index;

    // 1-13
    public int point;

    public Deck deck;

    //Standard Cards (0-51)
	public Poker_Card(int _index)
	{
        // Thirteen cards per suit: index 27 gives point 27 % 13 + 1 = 2 and suit 27 / 13 = 2, a
        // heart.
        point = _index % 13 + 1;
        int deckindex = _index / 13;
        Debug.Log("Card_" + point + "_d_" + deckindex + "_index_" + _index);
        Poker_Card_(point, deckindex);
	}
	//test poker point:0-12 or 1-13
	public Poker_Card(int _point, Deck _deck)
    {
        point = _point+1;
        deck = _deck;
    }
    public Poker_Card(int _point, int _deck)
    {
        Poker_Card_(_point + 1, _deck);
    }
    public Poker_Card(int _point, int _deck,bool isBlackjack)
    {
        // The point is taken as already 1-based and the bool is not read.
        Poker_Card_(_point, _deck);
    }
    public void Poker_Card_(int _point, int _deck)
    {
        Debug.Log("point_" + _point + "_d_" + _deck);
        point = _point;
        // Suit indexes 0 to 3 map to club, diamond, heart and spade; other values leave deck
        // unchanged.
        switch (_deck)
        {
            case 0:
                deck = Deck.club;
                break;
            case 1:
                deck = Deck.diamond;
                break;
            case 2:
                deck = Deck.heart;
                break;
            case 3:
                deck = Deck.spade;
                break;
        }
    }
    public string NameString()
    {
        return changeDeckToString() + "_" + changePointToString();
    }
    string changeDeckToString()
    {
        string result = string.Empty;
        switch (deck)
        {
            case Deck.club:
                result = "club";
                break;
            case Deck.diamond:
                result = "diamond";
                break;
            case Deck.heart:
                result = "heart";
                break;
            case Deck.spade:
                result = "spade";
                break;
        }
        return result;
    }
    string changePointToString()
    {
        string result = string.Empty;
        // Both 1 and 14 print as A, and 2 to 10 print as digits; a heart with point 12 gives
        // heart_Q.
        if (point == 1 || point ==14)
        {
            result = "A";
        }
        else if (point == 11)
        {
            result = "J";
        }
        else if (point == 12)
        {
            result = "Q";
        }
        else if (point == 13)
        {
            result = "K";
        }
        else
        {
            result = string.Empty + point;
        }
        return result;
    }
}
