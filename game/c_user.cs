/*
 * Keeps the player's level, coins, experience and base experience in PlayerPrefs, so every c_user
 * instance sees the same values. Gained experience raises the level using XMLLVReader thresholds.
 * up_info logs in with the device id and creates the account with default values if that fails;
 * otherwise it pushes the local values to the server, and then it calls finish_web.
 */
using UnityEngine;
using System.Collections;

public class c_user {
	private Backestage bs;
	//等级 属性
	int _lv;
	//当前金钱 属性
	int _coin;
	//当前经验
	int _exp;
	//身份标志-userID
	string _id;
	//保存基础经验
	int _baseExp;
	//读取经验
	XMLLVReader lv_reader;
	//读取参数
	XMLParameterReader pa_reader;
	//记录是否升级
	private bool isLvUp;
	public c_user(Backestage _bs){
		bs=_bs;
		lv_reader=new XMLLVReader();
		pa_reader=new XMLParameterReader ();
		//当lv=0 表示没有初始化过
		if(lv==0){
			reset();
			baseExp=5;//初始化
		}
	}
	//用户初始化
	public void init(){
		lv=1;
		exp=0;
		coin=50;
	}
	public void reset(){
		lv=int.Parse(pa_reader.getParameter("user","default_lv"));
		exp=0;
		coin=int.Parse(pa_reader.getParameter("user","default_coin"));
	}
	//当前等级经验百分比
	public float curExpPercent (){
		int a=lv_reader.up_exp (lv);
		// The cast makes the division floating-point, so 30 exp against a threshold of 120 gives
		// 0.25.
		return (float)exp/a;//转换为浮点型
	}
	public bool addExp (int addexp){
		// isLvUp is cleared first so that the result reports only this call's level-ups.
		isLvUp=false;
		exp+=addexp;
		lvUp ();
		return isLvUp;

	}
	void lvUp (){
		//  lv1->lv2   需要多少经验
		int cur_lvExp=lv_reader.up_exp (lv);
		// The comparison is strict, so exp equal to the threshold does not level up. With
		// thresholds 10 and then 20, lv 1 with 35 exp becomes lv 2 with 25, then lv 3 with 5; the
		// recursion stops once exp no longer exceeds the current threshold.
		if( exp>cur_lvExp){
			isLvUp=true;
			exp-=cur_lvExp;
			lv++;
		}else{
			return;
		}
		lvUp ();
	}
	//更新用户信息
	public void up_info (){
		bs.mb.StartCoroutine (updateUserInfo());
	}
	IEnumerator updateUserInfo () {
		Debug.Log ("updateUserInfo");

		string userName = SystemInfo.deviceUniqueIdentifier;
		// The identifier is no secret: the password is a random one, made once on this device.
		if(PlayerPrefs.GetString("c_user_password")==string.Empty){
			PlayerPrefs.SetString("c_user_password",System.Guid.NewGuid().ToString());
		}
		string userPW = PlayerPrefs.GetString("c_user_password");
		XMLParameterReader reader = new XMLParameterReader ();
		/*1                  用户存在          */
		ParseInstance user = ParseClass.Authenticate( userName, userPW );
		
		while( !user.isDone )
		{
			yield return null;
		}
		// Any authentication error, not only an unknown user, leads to creating a new account.
		if (user.error != null) {
			Debug.LogWarning (user.error);//用户不存在
			
			
			int defaultlv =  int.Parse(reader.getParameter ("user", "default_lv"));
			int defaultcoin = int.Parse(reader.getParameter ("user", "default_coin"));
			
			user = ParseClass.users.New ();
			user.Set ("username", userName);
			user.Set ("password", userPW);
			user.Set ("lv", defaultlv);
			user.Set ("coin", defaultcoin);
			user.Set ("exp", 0);
			user.Create ();
			while (!user.isDone) {
				yield return null;
			}
			// The local lv and coin are set only when creation succeeds; exp is left as it is.
			if (user.error != null) {
				Debug.Log (user.code);
			} else {
				Debug.Log ("a  new  user  by update"+user.Get<string>("objectId"));
				lv = defaultlv;
				coin = defaultcoin;
			}
			
		} else {//用户已存在
			// A parameter_id on the account becomes the local code that c_parameter queries in
			// place of default.
			if(!string.IsNullOrEmpty(user.Get<string>("parameter_id"))){
				// Read again here, so that settings saved meanwhile by c_parameter are kept.
				reader = new XMLParameterReader ();
				reader.setParameter("code","code",user.Get<string>("parameter_id"));
				reader.save();
			}
			// The server record takes the local values and overwrites what it held.
			user.Set ("lv", lv);
			user.Set ("coin", coin);
			user.Set ("exp", exp);
			user.Update ();
			while( !user.isDone) {
				yield return null;
			}
			Debug.Log("Update__"+user.Get<string>("objectId"));
		}
		Debug.Log("up_user_info end");
		// Reached after both branches, whether or not the creation or update succeeded.
		bs.finish_web();
	}




	//当前经验 属性
	public int exp{
		// Stored under c_user_exp, so any c_user instance reads the same value.
		get{
			return PlayerPrefs.GetInt("c_user_exp");
		}
		set{
			PlayerPrefs.SetInt("c_user_exp",value);
			_exp=value;
		}
	}
	//当前金钱 属性
	public int coin{
		get{
			return PlayerPrefs.GetInt("c_user_coin");
		}
		set{
			PlayerPrefs.SetInt("c_user_coin",value);
			_coin=value;
		}
	}
	//等级 属性
	public int lv{
		get{
			return PlayerPrefs.GetInt("c_user_lv");
		}
		set{
			PlayerPrefs.SetInt("c_user_lv",value);
			_lv=value;
		}
	}
	//每等级需要的基础经验 属性
	public int baseExp{
		get{
			return PlayerPrefs.GetInt("c_user_baseExp");
		}
		set{
			PlayerPrefs.SetInt("c_user_baseExp",value);
			_baseExp=value;
		}
	}
}
