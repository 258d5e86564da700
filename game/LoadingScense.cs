/*
 * Runs the loading screen. Start opens a Flurry session, reads a timeout from the XML parameters
 * and starts a Backestage load. It then animates an icon every half second and counts seconds.
 * Whichever comes first, finish_Web or the count passing Loading_maxTime, calls LoadNextScense,
 * which stores the bonus timer and opens the City scene.
 */
using UnityEngine;

public class LoadingScense : MonoBehaviourWeb {
	public UISprite loadingicon;
	private int curTime;
	private int Loading_maxTime;
	public Backestage bs;
	float count = 0;
	int loadingindex = 1;
	// Use this for initialization
	void Start () {
		
		FlurryAgent.Instance.setLogEnabled(true);
		FlurryAgent.Instance.setLogLevel();
		FlurryAgent.Instance.onStartSession();

		XMLParameterReader reader = new XMLParameterReader();
		Loading_maxTime = int.Parse(reader.getParameter("LoadingScense","Loading_maxTime"))	;
		
		Debug.Log(Loading_maxTime);
		bs = new Backestage(this);
		bs.LoadingScense();
		InvokeRepeating("countDown",0.5f,0.5f);
		// The first tick comes at one second. With Loading_maxTime 5, curTime reaches 6 and times
		// out at about six seconds.
		InvokeRepeating("loadTime",1f,1f);
		Debug.Log("---start ok");
	}
	
	private void loadTime(){
		curTime += 1;
		if(curTime>Loading_maxTime){
			OutTimeEvent();
		}
	}
	
	private void OutTimeEvent(){
		Debug.Log("---OutTimeEvent");
		LoadNextScense();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void LoadNextScense(){
		Debug.Log("---LoadNextScense 0");
		XMLParameterReader reader = new XMLParameterReader();
		c_bonus bonus = new c_bonus();
		bonus.bonus = int.Parse(reader.getParameter("bonus","bonus_coin"));
		bonus.time = int.Parse(reader.getParameter("bonus","bonus_outtime"));
		// Only the timeout is kept, in the static Menu_Bonus.totalTime; bonus.bonus is only
		// logged.
		Menu_Bonus.totalTime = bonus.time;
		Debug.Log("_menu.bonus._"+bonus.bonus+"__"+bonus.time);
		GM.LoadScenes(SceneName.City);
		Debug.Log("---LoadNextScense ok");
	}

	public override void finish_Web(){
		CancelInvoke("countDown");
		LoadNextScense();
	}
	
	private void countDown(){
		count+=0.5f;
		loadingindex++;
		// Cycles the sprite through loading_2, loading_3 and loading_4; loading_1 is never set
		// here.
		if (loadingindex>4) loadingindex = 2;
		loadingicon.spriteName = "loading_" + loadingindex;
	}
	
	public void OnApplicationQuit(){
		Debug.Log("11111111 quit");
		// Ends the Flurry session opened in Start.
		FlurryAgent.Instance.onEndSession();
	}
}
