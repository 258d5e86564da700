/*
 * Nine-card match-3 dealer configured by two comma-separated strings: money values and weights,
 * used index by index. The first weight is the win threshold out of 1000. The arrays built by
 * copyArrayButNoFirst go to the Match3 helpers. newCardList rolls once and builds either a winning
 * list (three equal values plus six fillers) or a losing list, then turns the values into cards.
 */
using UnityEngine;
using System.Collections;

public class Match3_Nine : Match3{

	int cardCount = 9;
	
	float[] arrAllMoney, arrMoney;
	int[] arrAllFlex,arrFlex;
	int winPercent;
	
	/// <summary>
	/// Both strings need the same number of entries, because money and weight lists are read at
	/// matching indexes.
	/// </summary>
	public Match3_Nine(string strAllMoney, string strAllFlex){
		
		arrAllMoney = changeArrStringToArrFloat(strAllMoney);
		arrAllFlex = changeArrStringToArrInt(strAllFlex);
		winPercent = arrAllFlex[0];
		
		arrMoney= copyArrayButNoFirst(arrAllMoney);
		arrFlex = copyArrayButNoFirst(arrAllFlex);
	}
	
	
	int[] changeArrStringToArrInt(string arrString){
		// Throws on empty or non-numeric entries; float.Parse uses the invariant culture.
		string[] _str = arrString.Split(',');
		int[] _int = new int[_str.Length];
		for(int i=0;i<_str.Length;i++){
			_int[i] = int.Parse(_str[i]);
		}
		return _int;
	}
	
	/// <summary>
	/// Example: "0,0.25,1" gives {0, 0.25, 1}, one float per comma-separated entry.
	/// </summary>
	float[] changeArrStringToArrFloat(string arrString){
		string[] _str = arrString.Split(',');
		float[] _int = new float[_str.Length];
		for(int i=0;i<_str.Length;i++){
			_int[i] = float.Parse(_str[i], System.Globalization.CultureInfo.InvariantCulture);
		}
		return _int;
	}
	
	public override ArrayList newCardList(){
		int winRateCoin = UnityEngine.Random.Range(0,1000);
		
		ArrayList cardValuelist = null;
		
		// Rolls 0..999: with a first weight of 700, rolls from 700 win, 30%.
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
		
		// The weight is removed at the money value's index before the value itself goes, because
		// IndexOf would return -1 afterwards. This keeps the two temp lists aligned, and no filler
		// can repeat the winning value.
		arrTempFlex.RemoveAt(arrTempMoney.IndexOf(Win_money));
		arrTempMoney.Remove(Win_money);
		
		// cardCount-3 fillers, six here, complete the nine cards.
		for(int i=0;i<cardCount-3;i++){
			cardValuelist.Add(addNewLostCardValue(arrTempMoney, cardValuelist, arrTempFlex));
		}
		
		return Reorder_arrayList(cardValuelist);	
	}
}
