/*
 * Developer tool for the backend's c_parameter class. initParameter loads one fixed record, fills
 * it with default game settings and saves it. TestQuery lists the records whose code is default
 * and reports the outcome on the LB label. Start only constructs an XMLLVReader and starts neither
 * coroutine.
 */
using UnityEngine;
using System.Collections;

public class UniParse_Tool : MonoBehaviour {
	public UILabel LB;
	// Use this for initialization
	void Start () {
		XMLLVReader t = new XMLLVReader ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/*生成缺省参数  BG 更新参数用*/
	IEnumerator initParameter(){
		//缺省参数
		Debug.Log ("initParameter  start");
		// Get starts an asynchronous fetch by object id, and the loop yields one frame per check,
		// so fields are set only after the record has arrived.
		ParseClass parameter_class = new ParseClass("/classes/c_parameter");
		ParseInstance para=parameter_class.Get("64XIGo4ClT");
		while( !para.isDone ) {
			yield return null;
		}
		// version must be higher than a client's stored version before c_parameter copies these
		// values; 110 against a stored 100 triggers the copy.
		para.Set("version", "110");

		para.Set("Loading_maxTime", "10");

		para.Set("bonus_outtime", "60");
		para.Set("bonus_coin", "20");

		// Every value is stored as a string, and the list fields are comma-separated with spaces
		// allowed; each Money and Flex list has nine entries. The field names are the flat forms
		// that c_parameter reads, such as vegas_black_cost.
		para.Set("default_coin", "500");

		para.Set("vegas_black_cost", "5");
		para.Set("vegas_black_arrAllMoney", "0,1,2,3,4,5,10,50,100");
		para.Set("vegas_black_arrAllFlex", "700 , 50 ,  50  , 40 ,  40 ,  40 ,  30  ,30 , 20 ");
		
		para.Set("vegas_poker_cost", "10");
		para.Set("vegas_poker_arrAllMoney", "0,2,4,6,8,10,20,100,200");
		para.Set("vegas_poker_arrAllFlex", "700 , 50 ,  50  , 40 ,  40 ,  40 ,  30  ,30 , 20");

		para.Set("vegas_match3_cost", "15");
		para.Set("vegas_match3_arrAllMoney", "0,3,6,9,12,15,30,150,300");
		para.Set("vegas_match3_arrAllFlex", "700 , 50 ,  50  , 40 ,  40 ,  40 ,  30  ,30 , 20");

		para.Set("vegas_triple_cost", "20");
		para.Set("vegas_triple_arrAllMoney", "0,4,8,12,16,20,40,200,400");
		para.Set("vegas_triple_arrAllFlex", "700 , 50 ,  50  , 40 ,  40 ,  40 ,  30  ,30 , 20");
		// Only the triple games carry the seven-count and win-hands lists, each with a matching
		// Flex list of the same length.
		para.Set("vegas_triple_arrSevenCount", "1 , 2 , 3 ");
		para.Set("vegas_triple_arrSevenCountFlex", "900 , 80  , 20");
		para.Set("vegas_triple_arrwinHands", "1 , 2 , 3 , 4 , 5 ");
		para.Set("vegas_triple_arrwinHandsFlex", "900 ,  50 , 25,  15,  10");

		para.Set("macau_black_cost", "10");
		para.Set("macau_black_arrAllMoney", "0,2,4,6,8,10,20,100,200");
		para.Set("macau_black_arrAllFlex", "700 , 50 ,  50  , 40 ,  40 ,  40 ,  30  ,30 , 20");
		
		para.Set("macau_poker_cost", "15");
		para.Set("macau_poker_arrAllMoney", "0,3,6,9,12,15,30,150,300");
		para.Set("macau_poker_arrAllFlex", "700 , 50 ,  50  , 40 ,  40 ,  40 ,  30  ,30 , 20");
		
		para.Set("macau_match3_cost", "20");
		para.Set("macau_match3_arrAllMoney", "00,4,8,12,16,20,40,200,400");
		para.Set("macau_match3_arrAllFlex", "700 , 50 ,  50  , 40 ,  40 ,  40 ,  30  ,30 , 20");
		
		para.Set("macau_triple_cost", "25");
		para.Set("macau_triple_arrAllMoney", "0,5,10,15,20,25,50,250,500");
		para.Set("macau_triple_arrAllFlex", "700 , 50 ,  50  , 40 ,  40 ,  40 ,  30  ,30 , 20");
		para.Set("macau_triple_arrSevenCount", "1 , 2 , 3 ");
		para.Set("macau_triple_arrSevenCountFlex", "900 , 80  , 20");
		para.Set("macau_triple_arrwinHands", "1 , 2 , 3 , 4 , 5 ");
		para.Set("macau_triple_arrwinHandsFlex", "900 ,  50 , 25,  15,  10");

		para.Set("monaco_black_cost", "20");
		para.Set("monaco_black_arrAllMoney", "0,4,8,12,16,20,40,200,400");
		para.Set("monaco_black_arrAllFlex", "700 , 50 ,  50  , 40 ,  40 ,  40 ,  30  ,30 , 20");
		
		para.Set("monaco_poker_cost", "25");
		para.Set("monaco_poker_arrAllMoney", "0,5,10,15,20,25,50,250,500");
		para.Set("monaco_poker_arrAllFlex", "700 , 50 ,  50  , 40 ,  40 ,  40 ,  30  ,30 , 20");
		
		para.Set("monaco_match3_cost", "30");
		para.Set("monaco_match3_arrAllMoney", "0,6,12,18,24,30,60,300,600");
		para.Set("monaco_match3_arrAllFlex", "700 , 50 ,  50  , 40 ,  40 ,  40 ,  30  ,30 , 20");
		
		para.Set("monaco_triple_cost", "35");
		para.Set("monaco_triple_arrAllMoney", "0,7,14,21,28,35,70,350,700");
		para.Set("monaco_triple_arrAllFlex", "700 , 50 ,  50  , 40 ,  40 ,  40 ,  30  ,30 , 20");
		para.Set("monaco_triple_arrSevenCount", "1 , 2 , 3 ");
		para.Set("monaco_triple_arrSevenCountFlex", "900 , 80  , 20");
		para.Set("monaco_triple_arrwinHands", "1 , 2 , 3 , 4 , 5 ");
		para.Set("monaco_triple_arrwinHandsFlex", "900 ,  50 , 25,  15,  10");
		
		XMLLVWriter lvw = new XMLLVWriter ();

		// Update sends the changed fields, and the error check after the wait chooses which log
		// line is written.
		para.Update ();
		while( !para.isDone ) {
			yield return null;
		}
		if(para.error != null) 
		{
			Debug.Log ("error");
		}else{
			Debug.Log ("commit ok" );
		}
		Debug.Log ("initParameter  end");

	}




	IEnumerator TestQuery()
	{
		ParseClass commentClass = new ParseClass("/classes/c_parameter");
		// The query string code=default matches the fallback code that c_parameter uses when no
		// local code is stored.
		ParseInstanceCollection comment = commentClass.List("code=default");
		while( !comment.isDone )
		{
			yield return null;
		}
		if(comment.error != null) 
		{
			Debug.Log ("An error occured, likely a bad password!" );
			// An error sets "not  work"; success sets "work well " even when no record matches.
			LB.text="not  work";
		}else{
			LB.text="work well ";
			// The first record's code is logged only when at least one record came back.
			if(comment.items.Length>0){
				Debug.Log ("An error occured, ---------------" + comment.items[0].Get<string>("code") );
			}
		}
	}

}
