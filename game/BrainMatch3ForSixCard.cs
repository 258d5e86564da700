/*
 * Builds and scores rounds of match-3 cards from fixed money tables. newGameCardList records the
 * requested type. For six cards, a 30% roll either deals three copies of a weighted winning value
 * plus non-matching fillers in shuffled order, or deals only fillers. Each value then becomes a
 * BaseMatch3Card. The filler helper lets any one value be returned at most twice, so a losing list
 * never holds a triple. resultBycardlist sorts the card values and adds up each run of three equal
 * ones.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Holds one card's money value; the money property reads and writes the public _money field
/// directly.
/// </summary>
public class BaseMatch3Card{
	
	public float _money;
	
	public BaseMatch3Card(float money){
		this.money = money;
	}
	
	public float money{
		set{_money=value;}
		get{return _money;}
	}
}

public class BrainMatch3ForNineCard : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

public class BrainMatch3ForSixCard {
	
	/// <summary>
	/// Six-card payouts, paired index by index with arrFlex_six. Those weights sum to 100, so when
	/// getMatch3Number picks a winner, 0.1 comes up 60% of the time and 1.0 only 5%.
	/// </summary>
	float[] arrMoney_six = new float[]{0.1f,0.25f,0.5f,0.75f,1.0f};
	int[] arrFlex_six = new int[]{60,20,10,5,5};
	
	/// <summary>
	/// getArrTempMoney draws filler values from this pool whenever _curType is anything other than
	/// six.
	/// </summary>
	float[] arrMoney_nine = new float[]{0.25f,0.5f,0.75f,1.0f,2.0f,5.0f,10.0f,20.0f};
	float[] arrFlex_nine = new float[]{500,100,100,100,100,100,100,100};
	
	int winPercent_nine;
	int winPercent_six = 30;
	
	match3Type _curType;
	
	public BrainMatch3ForSixCard(){
	}
	
	/// <summary>
	/// The type is stored first because getArrTempMoney and outputLostCardValuelist read _curType.
	/// A type other than six or nine returns an empty list.
	/// </summary>
	public ArrayList newGameCardList(match3Type type){
		ArrayList cardArray = new ArrayList();
		_curType = type;
		switch(type){
			case match3Type.six:
				cardArray = CardListbySix();
				break;
			case match3Type.nine:
				cardArray = CardListbyNine();
				break;
		}
		return cardArray;
	}
	
	ArrayList CardListbyNine(){
		
		int winPercent = UnityEngine.Random.Range(0,100);
		
		ArrayList cardArray = new ArrayList();
		
		ArrayList arrCardValue;
		//Output result ArrayList
		if(winPercent < winPercent_nine){
			arrCardValue = outputWinCardValuelist_nine();
		}else{
			arrCardValue = outputLostCardValuelist();
		}
		
		//change result
		foreach(float _value in arrCardValue){
			cardArray.Add(new BaseMatch3Card(_value));
		}
		
		return cardArray;
	}
	
	public ArrayList CardListbySix(){
		// Integer Random.Range returns 0..99, so rolls 0..29 win: 30 of 100. A direct call uses
		// whatever _curType the last newGameCardList call left.
		int winPercent = UnityEngine.Random.Range(0,100);
		
		ArrayList cardArray = new ArrayList();
		
		ArrayList arrCardValue;
		
		//Output result ArrayList
		if(winPercent < winPercent_six){
			arrCardValue = outputWinCardValuelist_six();
		}else{
			arrCardValue = outputLostCardValuelist();
		}
		
		//change result
		foreach(float _value in arrCardValue){
			cardArray.Add(new BaseMatch3Card(_value));
		}
		
		return cardArray;
	}
	
	/// <summary>
	/// Copies the active money table into a new list, so callers can remove entries without
	/// changing the field arrays.
	/// </summary>
	ArrayList getArrTempMoney(){
		ArrayList arrTempMoney = new ArrayList();
		float[] arrMoney = new float[]{};
		if(_curType == match3Type.six){
			arrMoney = arrMoney_six;
		}else{
			arrMoney = arrMoney_nine;
		}
		foreach(float money in arrMoney){
			arrTempMoney.Add(money);
		}
		return arrTempMoney;
	}
	
	ArrayList outputWinCardValuelist_nine(){
		return null;
	}
	
	ArrayList outputWinCardValuelist_six(){
		
		ArrayList arrCardValue = new ArrayList();
		
		float WinMoney = getMatch3Number();
		arrCardValue.Add(WinMoney);
		arrCardValue.Add(WinMoney);
		arrCardValue.Add(WinMoney);
		
		ArrayList arrTempMoney = getArrTempMoney();
		// Taking the winning value out of the pool stops the fillers from adding a fourth copy of
		// it.
		arrTempMoney.Remove(WinMoney);
	
		arrCardValue.Add(addNewLostCardValue(arrTempMoney, arrCardValue));
		arrCardValue.Add(addNewLostCardValue(arrTempMoney, arrCardValue));
		arrCardValue.Add(addNewLostCardValue(arrTempMoney, arrCardValue));
		
		return randomList(arrCardValue);
	}
	
	/// <summary>
	/// Shuffles by moving a random remaining element of arr to the new list, one at a time. arr is
	/// left empty.
	/// </summary>
	ArrayList randomList(ArrayList arr){
		ArrayList _arr = new ArrayList();
		int count = arr.Count;
		for(int i=0;i<count;i++){
			int index_temp = UnityEngine.Random.Range(0,arr.Count);
			_arr.Add(arr[index_temp]);
			arr.RemoveAt(index_temp);
		}
		return _arr;
	}
	
	/// <summary>
	/// Weighted pick over the six-card tables only. With weights 60,20,10,5,5, a roll of 85 passes
	/// the running sums 60 and 80 and stops at 90, giving 0.5.
	/// </summary>
	float getMatch3Number(){
		int allFlex = 0;
		foreach(int flex in arrFlex_six){
			allFlex += flex;
		}
		
		int rain_random = UnityEngine.Random.Range(0,allFlex);
		
		int tempAll = 0;
		float select_money = 0;
		for (int i = 0 ; i < arrFlex_six.Length ; i++){
			tempAll += arrFlex_six[i];
			if (rain_random <tempAll){
				select_money = arrMoney_six[i];
				break;
			}
		}
		return select_money;
	}

	ArrayList outputLostCardValuelist(){
		
		ArrayList arrTempMoney = getArrTempMoney();
		ArrayList arrCardValue = new ArrayList();
		
		// The loop count is the numeric value of _curType, which therefore sets how many cards a
		// lost round gets.
		for(int i=0;i<(int)_curType;i++){
			arrCardValue.Add(addNewLostCardValue(arrTempMoney, arrCardValue));
		}
		
		return arrCardValue;
	}

	
	/// <summary>
	/// Draws a random pool entry. If that value already appears once in arrCardValue, it is removed
	/// from the pool, so it can be returned at most twice. For example, a first 0.25 stays in the
	/// pool; a second 0.25 takes it out.
	/// </summary>
	float addNewLostCardValue(ArrayList arrTempMoney, ArrayList arrCardValue){
		
		int index = UnityEngine.Random.Range(0,arrTempMoney.Count);
		
		float temp_money = (float)arrTempMoney[index];
		
		//Clear same card value
		int countSame = 0;
		foreach(float cardValue in arrCardValue){
			if(cardValue==temp_money)
				countSame++;
		}
		if(countSame==1){
			arrTempMoney.RemoveAt(index);
		}
		
		return temp_money;
	}
	
	/// <summary>
	/// Sorting puts equal values side by side. Each equal triple adds its value, and i+=2 plus the
	/// loop step jump past it. For example, [0.1,0.25,0.25,0.25,0.5,0.75] yields 0.25. Four equal
	/// cards count once, and fewer than three cards return 0.
	/// </summary>
	public float resultBycardlist(ArrayList arrCard){
		
		float WinMoney = 0;
		
		ArrayList _arr = change_arrCard_to_arrMoney(arrCard);
		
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
	
	ArrayList change_arrCard_to_arrMoney(ArrayList arrCard){
		ArrayList _arr = new ArrayList();
		
		// Each element must be a BaseMatch3Card, or the foreach cast throws.
		foreach(BaseMatch3Card baseCard in arrCard)
			_arr.Add(baseCard.money);
		
		return _arr;
	}

}
