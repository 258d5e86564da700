using UnityEngine;
using System.Collections;

/// <summary>
/// Shared rules of the match-three brains: a value dealt three times wins it, and money values are
/// paired by index with their weights.
/// </summary>
public abstract class Match3 {
	
	public abstract ArrayList newCardList();
	
	protected abstract ArrayList outputLostCardValuelist();
	
	protected abstract ArrayList outputWinCardValuelist();
	
	protected float[] copyArrayButNoFirst(float[] arr){
		float[] _arr = new float[arr.Length-1];
		for(int i=1;i<arr.Length;i++){
			_arr[i-1] = arr[i];
		}
		return _arr;
	}
	
	protected int[] copyArrayButNoFirst(int[] arr){
		int[] _arr = new int[arr.Length-1];
		for(int i=1;i<arr.Length;i++){
			_arr[i-1] = arr[i];
		}
		return _arr;
	}
	
	protected ArrayList changeArray(float[] arr){
		ArrayList _arr = new ArrayList();
		foreach(float value in arr){
			_arr.Add(value);
		}
		return _arr;
	}
	
	protected ArrayList changeArray(int[] arr){
		ArrayList _arr = new ArrayList();
		foreach(int value in arr){
			_arr.Add(value);
		}
		return _arr;
	}
	
	protected float getMatch3Number(int[] arrFlex, float[] arrMoney){
		int allFlex = 0;
		foreach(int flex in arrFlex){
			allFlex += flex;
		}
		
		int rain_random = UnityEngine.Random.Range(0,allFlex);
		
		int tempAll = 0;
		float select_money = 0;
		for(int i=0;i<arrFlex.Length;i++){
			tempAll += arrFlex[i];
			if(rain_random < tempAll){
				select_money = arrMoney[i];
				break;
			}
		}
		return select_money;
	}
	
	/// <summary>
	/// A value the cards already hold once leaves both pools when drawn, so it is dealt at most
	/// twice and never forms a triple.
	/// </summary>
	protected float addNewLostCardValue(ArrayList arrTempMoney, ArrayList arrCardValue, ArrayList arrTempFlex){
		float temp_money = getMatch3Number((int[])arrTempFlex.ToArray(typeof(int)), (float[])arrTempMoney.ToArray(typeof(float)));
		int index = arrTempMoney.IndexOf(temp_money);
		
		int countSame = 0;
		foreach(float cardValue in arrCardValue){
			if(cardValue==temp_money)
				countSame++;
		}
		if(countSame==1){
			arrTempMoney.RemoveAt(index);
			arrTempFlex.RemoveAt(index);
		}
		
		return temp_money;
	}
	
	protected ArrayList outputLostCardValuelist(int count, float[] arrMoney, int[] arrFlex){
		ArrayList arrTempMoney = changeArray(arrMoney);
		ArrayList arrTempFlex = changeArray(arrFlex);
		ArrayList arrCardValue = new ArrayList();
		
		for(int i=0;i<count;i++){
			arrCardValue.Add(addNewLostCardValue(arrTempMoney, arrCardValue, arrTempFlex));
		}
		
		return arrCardValue;
	}
	
	/// <summary>
	/// Empties the list it is given; the caller's list is consumed.
	/// </summary>
	protected ArrayList Reorder_arrayList(ArrayList arr){
		ArrayList _arr = new ArrayList();
		int count = arr.Count;
		for(int i=0;i<count;i++){
			int index_temp = UnityEngine.Random.Range(0,arr.Count);
			_arr.Add(arr[index_temp]);
			arr.RemoveAt(index_temp);
		}
		return _arr;
	}
	
	protected ArrayList change_valueList_to_CardList(ArrayList arrCardValue){
		ArrayList cardArray = new ArrayList();
		foreach(float _value in arrCardValue){
			cardArray.Add(new BaseMatch3Card(_value));
		}
		return cardArray;
	}
	
	/// <summary>
	/// Sums every value dealt three times; after sorting, equal values sit together.
	/// </summary>
	public float GameResults(ArrayList arrCard){
		float WinMoney = 0;
		
		ArrayList _arr = new ArrayList();
		foreach(BaseMatch3Card baseCard in arrCard)
			_arr.Add(baseCard.money);
		
		_arr.Sort();
		
		for(int i=0;i<_arr.Count-2;i++){
			float a = (float)_arr[i];
			float b = (float)_arr[i+1];
			float c = (float)_arr[i+2];
			
			if(a==b&&a==c){
				i+=2;
				WinMoney+=a;
			}
		}
		
		return WinMoney;
	}
}
