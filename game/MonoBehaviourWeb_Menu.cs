/*
 * Refreshes the user record whenever the application pauses or resumes, and ignores completion.
 */
using UnityEngine;


public class MonoBehaviourWeb_Menu : MonoBehaviourWeb {
	//当回到游戏时重新更新用户数据
	void OnApplicationPause(bool pause){
		Debug.Log ("OnApplicationPause");
		bs.up_user_info ();
	}

	public override void finish_Web ()
	{
		
	}
}
