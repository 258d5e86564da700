using UnityEngine;

/// <summary>
/// Its Start and Update are empty, so attaching it changes no behaviour.
/// </summary>
public class SceneManage : MonoBehaviour {

	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update () {

	}
}
