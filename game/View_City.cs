/*
 * On Awake, sets the menu's parent scene to the basic scene, and maps three buttons to the
 * lobbies.
 */
using UnityEngine;

public class View_City : MonoBehaviour {
	public Panel_menu menu;
	void Awake () {
		menu.parentScene=SceneName.BasicScene;
	}

	public void btnVegasClick(){
		GM.LoadScenes(SceneName.LobbyVegas);
	}
	public void btnMacauClick(){
		GM.LoadScenes(SceneName.LobbyMacau);
	}
	public void btnMonacoClick(){
		GM.LoadScenes(SceneName.LobbyMonaco);
	}
}
