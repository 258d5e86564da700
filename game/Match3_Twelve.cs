/*
 * Twelve-card match-3 dealer with built-in tables of sixteen entries each. The leading 700 becomes
 * the win threshold out of 1000, and the tables are passed on through copyArrayButNoFirst. A win
 * deals three equal values plus nine fillers drawn from the remaining values and their weights,
 * then reorders them. A loss is filled by outputLostCardValuelist.
 */
using UnityEngine;
using System.Collections;

public class Match3_Twelve : Match3{
	
	int cardCount = 12;
	
	float[] arrAllMoney = new float[]{0, 0.25f,0.5f,0.75f, 1.0f,2.0f,5.0f,10.0f,20.0f,50.0f,75.0f,100.0f,150.0f,200.0f,250.0f,500.0f};
	/// <summary>
	/// Weights fall from 250 for 0.25 to 10 for every value from 10.0 up. The two arrays must stay
	/// the same length.
	/// </summary>
	int[] arrAllFlex = new int[]{700, 250,100, 50,30, 30,20,10,10,10,10,10,10,10,10,10};
	
	float[] arrMoney;
	int[] arrFlex;
	
	int winPercent;
	
	public Match3_Twelve(){
		
		winPercent = arrAllFlex[0];
		
		arrMoney= copyArrayButNoFirst(arrAllMoney);
		arrFlex = copyArrayButNoFirst(arrAllFlex);
	}

	public override ArrayList newCardList(){
		int winRateCoin = UnityEngine.Random.Range(0,1000);
		
		ArrayList cardValuelist = null;
		
		// Rolls from 700 win, 30% of rounds.
		if(winRateCoin>=winPercent){
			 cardValuelist = outputWinCardValuelist();
		}else{
			 cardValuelist = outputLostCardValuelist();
		}
		return change_valueList_to_CardList(cardValuelist);
	}
	
	protected override ArrayList outputLostCardValuelist(){
		
		return outputLostCardValuelist(cardCount, arrMoney, arrFlex);
	}
	
	protected override ArrayList outputWinCardValuelist(){
		
		ArrayList cardValuelist = new ArrayList();
		
		float Win_money = getMatch3Number(arrFlex,arrMoney);
		
		cardValuelist.Add(Win_money);
		cardValuelist.Add(Win_money);
		cardValuelist.Add(Win_money);
		
		ArrayList arrTempMoney = changeArray(arrMoney);
		ArrayList arrTempFlex = changeArray(arrFlex);
		
		arrTempFlex.RemoveAt(arrTempMoney.IndexOf(Win_money));
		arrTempMoney.Remove(Win_money);
		
		// Nine fillers complete the twelve cards.
		for(int i=0;i<cardCount-3;i++){
			cardValuelist.Add(addNewLostCardValue(arrTempMoney, cardValuelist, arrTempFlex));
		}
		
		return Reorder_arrayList(cardValuelist);	
	}
}
