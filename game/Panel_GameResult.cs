using UnityEngine;

/// <summary>
/// Any key or touch-down hides the panel on the next frame it is active.
/// </summary>
public class Panel_GameResult : MonoBehaviour {
	
	public bool isShowResult = false;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.anyKeyDown)
		{
			isShowResult = false;
			gameObject.SetActive(false);
		}
	}
	
	
}
