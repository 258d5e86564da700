/*
 * Static helpers for the blackjack round: judge_result picks win or loss from weights whose entry
 * 0 is the lose share, winHand and loseHand roll points against gamedata.Total with a prize drawn
 * from the win tables, and reorderList shuffles the hands.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


public class BlackJackHelper
{
	//按几率判断这个玩家该赢还是该输
	public static bool judge_result(int[] flex)
	{
			//判断输赢
			int all = Flex_Total(flex);
			int rad = UnityEngine.Random.Range(0,all);
			// Same rule as SGameResult.just_win: draws below flex[0] lose.
			if(rad >= flex[0])
			{
				return true;
			}	
			return false;
	}
	
	/// <summary>
	/// Wins the game.
	/// </summary>
	/// <returns>
	/// The game.
	/// </returns>
	/// <param name='bj'>
	/// Bj.
	/// </param>
	public  static BJ_GameData winGame(BlackJack bj)
	{		
		return bj.gamedata;
	} 
	
	public static BJHand loseHand(BlackJack bj)
	{
		// Unity's integer Range excludes its max, so with Total 17 a losing hand gets 4..16 and
		// never reaches Total.
		int point = UnityEngine.Random.Range(4,bj.gamedata.Total);	
		BJHand hand;
		hand.Point = point;
		hand.moeny = money_by_flex(bj.arrwinMoney,bj.arrwinFlex);	
		return hand;
	}
	
	public static BJHand winHand(BlackJack bj)
	{
		//point should belong bj.total -> 22		
		int point = UnityEngine.Random.Range(bj.gamedata.Total+1,22);
		
		BJHand hand;
		hand.Point = point;
		hand.moeny = money_by_flex(bj.arrwinMoney,bj.arrwinFlex);
		
		return hand;
	}
	
	public static BJHand_TwoCard builtPoint(int point)
	{
		BJHand_TwoCard hand_twoCard;
		int point1 = 0;
		int point2 = 0;
		
		// Both values stay within 2..11: for 20 the first is 9 or 10 and the second 11 or 10; for
		// 8 the first is 2..6 and the second 6..2.
		if(point <13)
		{
			point1 = UnityEngine.Random.Range(2,point-1);
			point2 = point - point1;
		}else
		{
			point1 = UnityEngine.Random.Range(point-11,11);
			point2 = point - point1;
		}
		
		hand_twoCard.Point1 = point1;
		hand_twoCard.Point2 = point2;
		return hand_twoCard;
	}
	
	
	public static List<BJHand> reorderList(List<BJHand> hands)
	{
		List<BJHand> newHands = new List<BJHand>();
		int length = hands.Count;
		for(int i=0;i<length;i++)
		{
			// Each pick is removed from the input, so that list ends empty and callers must use
			// the returned one.
			int index = UnityEngine.Random.Range(0,hands.Count);
			newHands.Add(hands[index]);
			hands.RemoveAt(index);
		}
		return newHands;
	}

	public static float money_by_flex(float[] money,int[] flex)
	{
			int all = Flex_Total(flex);
			int rad = UnityEngine.Random.Range(0,all);
			
			int temp = 0;
			for(int i =0;i<flex.Length;i++)
			{
				temp+= flex[i];
				// Running sums map the draw to an entry: with flex {2,3}, draws 0..1 give money[0]
				// and 2..4 give money[1].
				if(temp > rad)
				{
					return money[i];
				}
			}
			
			// Reached when no running sum exceeds the draw, as with an empty or all-zero flex.
			Debug.Log("appear  must wrong");
			return 0;
	}
	
	public static  int Flex_Total(int[] flex)
	{
		int total = 0;
		foreach(int f in flex)
		{
			total += f;
		}
		return total;
	}
	
	public static int[] copy_winFlex(int[] allflex)
	{
		// Drops entry 0, the lose share: {70,20,10} becomes {20,10}.
		int[] newArr = new int[allflex.Length-1];
		for(int i=1;i<allflex.Length;i++)
		{
			newArr[i-1] = allflex[i];
		}
		return newArr;
	}
	
	public static float[] copy_winMoney(float[] allMoney)
	{
		float[] newArr = new float[allMoney.Length-1];
		for(int i=1;i<allMoney.Length;i++)
		{
			newArr[i-1] = allMoney[i];
		}
		return newArr;
	}
	
	
	
	
	
}
