/*
 * Downloads the game settings record from the backend's c_parameter class and copies it into the
 * local parameter file when the server's version number is higher. The record is picked by the
 * locally stored code, which c_user writes from the account's parameter_id, with default as the
 * fallback. The coroutine runs on the Backestage's MonoBehaviour and reports through finish_web
 * only after a query that returned a record.
 */
using UnityEngine;
using System.Collections;

public class c_parameter {
	private Backestage bs;
	/// <summary>
	/// The Backestage supplies both the MonoBehaviour that runs the coroutine and the completion
	/// counter.
	/// </summary>
	public c_parameter(Backestage _bs) {
		bs=_bs;
	}
	public void init_config(){
		// StartCoroutine needs a MonoBehaviour, so the download runs on Backestage's mb and stops
		// if that object is destroyed.
		bs.mb.StartCoroutine (down_config());
	}
	IEnumerator down_config(){

		XMLParameterReader reader = new XMLParameterReader();
		ParseClass parameter_class = new ParseClass("/classes/c_parameter");
		// An empty code falls back to "default", so a fresh install queries code=default.
		string code=reader.getParameter("code","code");
		if(code==string.Empty){
			code="default";
		}
		// List sends the query asynchronously, and the loop yields one frame per check until
		// isDone.
		ParseInstanceCollection comment = parameter_class.List("code="+code);
		while( !comment.isDone )
		{
			yield return null;
		}
		// On an error or an empty result the coroutine ends without calling finish_web, so
		// Backestage's count does not advance.
		if(comment.error != null) 
		{
			Debug.Log ("An error occured, likely a bad password!" );
		}else{
			if(comment.items.Length==0){
				yield break;
			}
			// When several records share the code, only the first one is used.
			ParseInstance para= comment.items[0];

			// Both versions go through int.Parse, which throws on an empty or non-numeric value. A
			// local 100 against a server 110 triggers the copy; equal or lower server versions
			// skip it.
			int curVersion=int.Parse ( reader.getParameter("version","version") );
			int serverVersion=int.Parse (para.Get<string>("version"));
			if(serverVersion>curVersion){
				// Each server field name is the section and key joined by an underscore, so
				// vegas_black_cost goes to section vegas_black, key cost; the general settings go
				// to the LoadingScense, bonus and user sections.
				reader.setParameter("version","version",serverVersion+(string.Empty));

				//loading maxTime
				reader.setParameter("LoadingScense","Loading_maxTime",para.Get<string>("Loading_maxTime"));
				//bonus outtime
				reader.setParameter("bonus","bonus_outtime",para.Get<string>("bonus_outtime"));
				//bonus coin
				reader.setParameter("bonus","bonus_coin",para.Get<string>("bonus_coin"));
				//user  default_coin
				reader.setParameter("user","default_coin",para.Get<string>("default_coin"));
				////game ---------------------------vegas
				//bj
				reader.setParameter("vegas_black","cost",para.Get<string>("vegas_black_cost"));
				// Every game section gets cost, arrAllMoney and arrAllFlex.
				reader.setParameter("vegas_black","arrAllMoney",para.Get<string>("vegas_black_arrAllMoney"));
				reader.setParameter("vegas_black","arrAllFlex",para.Get<string>("vegas_black_arrAllFlex"));
				//match3-nine
				reader.setParameter("vegas_match3","cost",para.Get<string>("vegas_match3_cost"));
				reader.setParameter("vegas_match3","arrAllMoney",para.Get<string>("vegas_match3_arrAllMoney"));
				reader.setParameter("vegas_match3","arrAllFlex",para.Get<string>("vegas_match3_arrAllFlex"));
				//poker
				reader.setParameter("vegas_poker","cost",para.Get<string>("vegas_poker_cost"));
				reader.setParameter("vegas_poker","arrAllMoney",para.Get<string>("vegas_poker_arrAllMoney"));
				reader.setParameter("vegas_poker","arrAllFlex",para.Get<string>("vegas_poker_arrAllFlex"));
				//triple3
				reader.setParameter("vegas_triple","cost",para.Get<string>("vegas_triple_cost"));
				reader.setParameter("vegas_triple","arrAllMoney",para.Get<string>("vegas_triple_arrAllMoney"));
				reader.setParameter("vegas_triple","arrAllFlex",para.Get<string>("vegas_triple_arrAllFlex"));
				// Only the triple sections also get the seven-count and win-hands lists together
				// with their Flex partners.
				reader.setParameter("vegas_triple","arrSevenCount",para.Get<string>("vegas_triple_arrSevenCount"));
				reader.setParameter("vegas_triple","arrSevenCountFlex",para.Get<string>("vegas_triple_arrSevenCountFlex"));
				reader.setParameter("vegas_triple","arrwinHands",para.Get<string>("vegas_triple_arrwinHands"));
				reader.setParameter("vegas_triple","arrwinHandsFlex",para.Get<string>("vegas_triple_arrwinHandsFlex"));

				////game ---------------------------Macau
				//bj
				reader.setParameter("macau_black","cost",para.Get<string>("macau_black_cost"));
				// Macau repeats the Vegas layout, with the macau_ prefix on both the server field
				// and the section.
				reader.setParameter("macau_black","arrAllMoney",para.Get<string>("macau_black_arrAllMoney"));
				reader.setParameter("macau_black","arrAllFlex",para.Get<string>("macau_black_arrAllFlex"));
				//match3-nine
				reader.setParameter("macau_match3","cost",para.Get<string>("macau_match3_cost"));
				reader.setParameter("macau_match3","arrAllMoney",para.Get<string>("macau_match3_arrAllMoney"));
				reader.setParameter("macau_match3","arrAllFlex",para.Get<string>("macau_match3_arrAllFlex"));
				//poker
				reader.setParameter("macau_poker","cost",para.Get<string>("macau_poker_cost"));
				reader.setParameter("macau_poker","arrAllMoney",para.Get<string>("macau_poker_arrAllMoney"));
				reader.setParameter("macau_poker","arrAllFlex",para.Get<string>("macau_poker_arrAllFlex"));
				//triple3
				reader.setParameter("macau_triple","cost",para.Get<string>("macau_triple_cost"));
				reader.setParameter("macau_triple","arrAllMoney",para.Get<string>("macau_triple_arrAllMoney"));
				reader.setParameter("macau_triple","arrAllFlex",para.Get<string>("macau_triple_arrAllFlex"));
				reader.setParameter("macau_triple","arrSevenCount",para.Get<string>("macau_triple_arrSevenCount"));
				reader.setParameter("macau_triple","arrSevenCountFlex",para.Get<string>("macau_triple_arrSevenCountFlex"));
				reader.setParameter("macau_triple","arrwinHands",para.Get<string>("macau_triple_arrwinHands"));
				reader.setParameter("macau_triple","arrwinHandsFlex",para.Get<string>("macau_triple_arrwinHandsFlex"));

				////game ---------------------------Monaco
				//bj
				reader.setParameter("monaco_black","cost",para.Get<string>("monaco_black_cost"));
				// Monaco repeats the same layout with the monaco_ prefix.
				reader.setParameter("monaco_black","arrAllMoney",para.Get<string>("monaco_black_arrAllMoney"));
				reader.setParameter("monaco_black","arrAllFlex",para.Get<string>("monaco_black_arrAllFlex"));
				//match3-nine
				reader.setParameter("monaco_match3","cost",para.Get<string>("monaco_match3_cost"));
				reader.setParameter("monaco_match3","arrAllMoney",para.Get<string>("monaco_match3_arrAllMoney"));
				reader.setParameter("monaco_match3","arrAllFlex",para.Get<string>("monaco_match3_arrAllFlex"));
				//poker
				reader.setParameter("monaco_poker","cost",para.Get<string>("monaco_poker_cost"));
				reader.setParameter("monaco_poker","arrAllMoney",para.Get<string>("monaco_poker_arrAllMoney"));
				reader.setParameter("monaco_poker","arrAllFlex",para.Get<string>("monaco_poker_arrAllFlex"));
				//triple3
				reader.setParameter("monaco_triple","cost",para.Get<string>("monaco_triple_cost"));
				reader.setParameter("monaco_triple","arrAllMoney",para.Get<string>("monaco_triple_arrAllMoney"));
				reader.setParameter("monaco_triple","arrAllFlex",para.Get<string>("monaco_triple_arrAllFlex"));
				reader.setParameter("monaco_triple","arrSevenCount",para.Get<string>("monaco_triple_arrSevenCount"));
				reader.setParameter("monaco_triple","arrSevenCountFlex",para.Get<string>("monaco_triple_arrSevenCountFlex"));
				reader.setParameter("monaco_triple","arrwinHands",para.Get<string>("monaco_triple_arrwinHands"));
				reader.setParameter("monaco_triple","arrwinHandsFlex",para.Get<string>("monaco_triple_arrwinHandsFlex"));

				// save() stores all the values set above together; the log line follows only if it
				// returns normally.
				reader.save();
				Debug.Log("down_config: ____ save ok");
			}else{
				// An equal or older server version leaves the local file unchanged but still
				// reports completion below.
				Debug.Log("not need to  update");
			}
			//end
			bs.finish_web();
		}
	}
}
