/*
 * Loads the Room_Vegas_Poker scene by name whenever this object receives an OnClick message.
 */
using UnityEngine;

public class pokerClick : MonoBehaviour {

	void Start () {
	
	}

	void Update () {
	
	}

	void OnClick(){
		Application.LoadLevel("Room_Vegas_Poker");
	}

}
