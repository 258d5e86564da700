/*
 * Six-card match-3 dealer with built-in tables. The constructor takes the first weight, 700, as
 * the win threshold out of 1000 and passes the arrays from copyArrayButNoFirst to the Match3
 * helpers. A winning round holds three equal values and three fillers chosen without the winning
 * value. A losing round comes entirely from outputLostCardValuelist.
 */
using UnityEngine;
using System.Collections;

public class Match3_Six : Match3{
	
	int cardCount = 6;

	float[] arrAllMoney = new float[]{0, 0.1f,0.25f, 0.5f,0.75f, 1.0f};
	/// <summary>
	/// After the first entry, the weights 200,50,20,20,10 pair with the values 0.1 to 1.0 by index.
	/// </summary>
	int[] arrAllFlex = new int[]{700, 200,50, 20,20, 10};
	  
	float[] arrMoney;
	int[] arrFlex;
	
	int winPercent;
	
	public Match3_Six(){
		
		winPercent = arrAllFlex[0];
		
		arrMoney= copyArrayButNoFirst(arrAllMoney);
		arrFlex = copyArrayButNoFirst(arrAllFlex);
	}

	public override ArrayList newCardList(){
		int winRateCoin = UnityEngine.Random.Range(0,1000);
		
		ArrayList cardValuelist = null;
		
		// Only rolls 700..999 win, 30%.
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
		
		// The index is taken before the money value is removed, so weights and values stay
		// aligned.
		arrTempFlex.RemoveAt(arrTempMoney.IndexOf(Win_money));
		arrTempMoney.Remove(Win_money);
		
		for(int i=0;i<cardCount-3;i++){
			cardValuelist.Add(addNewLostCardValue(arrTempMoney, cardValuelist, arrTempFlex));
		}
		
		return Reorder_arrayList(cardValuelist);	
	}
}
