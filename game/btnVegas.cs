/*
 * On click, loads the Vegas lobby scene through GM.
 */
using UnityEngine;
//按钮_进入VegasLobby
public class btnVegas : MonoBehaviour {
	void OnClick () {
		GM.LoadScenes(SceneName.LobbyVegas);
	}
}
