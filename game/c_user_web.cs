/*
 * Empty behaviour with no logic in Start or Update.
 */
using UnityEngine;

public class c_user_web : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
