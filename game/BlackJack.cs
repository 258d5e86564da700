using System;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// Black jack.
/// </summary>
public class BlackJack
{
	/// <summary>
	/// The dealer totals a round can show; every hand is drawn relative to one of these.
	/// </summary>
	private int[] totals = new int[3] {17,18,19};
	
	
	/// <summary>
	/// gamedata is accessed by field, so BJ_GameData must be a struct; if it were a class it would
	/// stay null and newGame would throw.
	/// </summary>
	public BJ_GameData gamedata;
	
	/// <summary>
	/// Until the settings give them, the tables hold the lose case alone, so every round is lost.
	/// </summary>
	private float[] arrAllMoney = new float[1] {0};
	private int[] arrAllFlex = new int[1] {1};

	 public float[] arrwinMoney;
	 public int[] arrwinFlex;
	
	/// <summary>
	/// Builds on the lose-only tables, so the win tables are empty.
	/// </summary>
	public BlackJack()
	{
		arrwinMoney = BlackJackHelper.copy_winMoney(arrAllMoney);
		arrwinFlex = BlackJackHelper.copy_winFlex(arrAllFlex);
	}
	
	/// <summary>
	/// Both strings are comma-separated lists in the same order: index 0 is the lose case, the rest
	/// are win payouts with their weights.
	/// </summary>
	public BlackJack(string strAllMoney,string strAllFlex)
	{
		arrAllMoney = changeArrStringToArrFloat(strAllMoney);
		
		arrAllFlex = changeArrStringToArrInt(strAllFlex);
		
		arrwinMoney = BlackJackHelper.copy_winMoney(arrAllMoney);
		arrwinFlex = BlackJackHelper.copy_winFlex(arrAllFlex);
	}
	
	
	private int[] changeArrStringToArrInt(string arrString)
	{
		// int.Parse throws on an empty entry, so a trailing comma in the config breaks loading.
		string[] arrstr = arrString.Split(new char[]{','});
		int[] arrint = new int[arrstr.Length];
		for(int i=0;i<arrstr.Length;i++)
		{
			arrint[i] = int.Parse(arrstr[i]);
		}
	
		return arrint;
	}
	
	private float[] changeArrStringToArrFloat(string arrString)
	{
		string[] arrstr = arrString.Split(new char[]{','});
		float[] arrfloat = new float[arrstr.Length];
		for(int i=0;i<arrstr.Length;i++)
		{
			// The invariant culture reads "1.5" alike on every device.
			arrfloat[i] = float.Parse(arrstr[i], System.Globalization.CultureInfo.InvariantCulture);
		}
	
		return arrfloat;
	}
	
	
	/// <summary>
	/// News the game.
	/// </summary>
	/// <returns>
	/// The game.
	/// </returns>	
	public BJ_GameData   newGame()
	{
		bool flag = BlackJackHelper.judge_result(arrAllFlex);
		if(flag)
		{
			gamedata = winGameData();
		}else
		{
			gamedata = lostGameData();
		}
		return gamedata;
	}
	
	/// <summary>
	/// Pays the sum of every hand whose point is above the dealer total; a losing round pays 0
	/// because all its hands are below it.
	/// </summary>
	public float checkGame()
	{
		float addMoney = 0;
		foreach(BJHand hand in gamedata.Hands)
		{
			if(hand.Point > gamedata.Total)
			{
				addMoney+= hand.moeny;
			}
		}
		return addMoney;
	}
	
	private BJ_GameData winGameData()
	{
		// Pick the total first, because winHand and loseHand read gamedata.Total.
		gamedata.Total = totals[(UnityEngine.Random.Range(0,totals.Length))];
		
		gamedata.Hands = new List<BJHand>();
		gamedata.Hands.Add(BlackJackHelper.winHand(this));
		gamedata.Hands.Add(BlackJackHelper.loseHand(this));
		gamedata.Hands.Add(BlackJackHelper.loseHand(this));
		
		// Shuffled so the winning hand is not always first; the losing rounds skip this, since
		// their hands are all alike.
		gamedata.Hands = BlackJackHelper.reorderList(gamedata.Hands);
		return gamedata;
	}
	
	private BJ_GameData lostGameData()
	{
		gamedata.Total = totals[(UnityEngine.Random.Range(0,totals.Length))];
		
		gamedata.Hands = new List<BJHand>();
		gamedata.Hands.Add(BlackJackHelper.loseHand(this));
		gamedata.Hands.Add(BlackJackHelper.loseHand(this));
		gamedata.Hands.Add(BlackJackHelper.loseHand(this));
		return gamedata;
	}
	
	

	
}
