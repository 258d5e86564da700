/*
 * Runs the two loading-time web jobs, refreshing the user record and downloading settings, and
 * counts their finish_web calls; once the count reaches lineTotal it calls mb.finish_Web.
 */
using UnityEngine;

public class Backestage {
	public MonoBehaviourWeb mb;
	private int lineCount;//进程数
	private int lineTotal ;//总进程数
	public Backestage(MonoBehaviourWeb _mb){
		mb=_mb;
	}
	public void LoadingScense(){
		//loading 的数据准备

		//更新用户信息
		up_user_info ();
		//下载数据表中的配置数据
		down_parameter_config ();
		lineTotal=2;
	}
	private void down_parameter_config(){
		c_parameter p=new c_parameter (this);
		p.init_config ();
	}
	//更新用户信息
	public void up_user_info(){

		c_user user=new c_user(this);
		user.up_info();
	}
	//结束一条进程
	public void finish_web(){
		lineCount++;
		if(lineCount>=lineTotal){
			mb.finish_Web ();
		}
	}
}
