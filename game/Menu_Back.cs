/*
 * Back button. On BasicScene it shows a gray sprite and does nothing when clicked; elsewhere it
 * loads menu.parentScene, which the room views set in Awake, before this Start.
 */
using UnityEngine;

public class Menu_Back : MonoBehaviour {
	
	public Panel_menu menu;
	
	public UISlicedSprite ss;
	
	void Start () {
		
		Debug.Log(menu.parentScene);
		
		if(menu.parentScene == SceneName.BasicScene)
			ss.spriteName = "back_btn_gray";
		else
			ss.spriteName = "back_btn";
	}
	
	public void clickBack(){
		if(menu.parentScene != SceneName.BasicScene)
			GM.LoadScenes(menu.parentScene);
	}
}
