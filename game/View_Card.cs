/*
 * Flips a card around its Y axis to reveal its money. initCard resets it face-down, openCard
 * starts the flip, and Update turns it at 120 degrees per second.
 */
using UnityEngine;

public class View_Card : MonoBehaviour {

	public float _money;
	public UILabel lbMoney;
	public UISprite spBG;
	public UIAtlas atlas;
	public bool isRotation = false;
	public bool isRotation90 = false;
	// Use this for initialization
	void Start () {	
	}
	
	// Update is called once per frame
	void Update () {
		if (isRotation == true) {
			transform.Rotate(new Vector3(0,Time.deltaTime * 120,0));
			// Past 90 degrees the card jumps 180 more, to about 270, swaps to the back sprite and
			// shows the money once. About 80 more degrees bring it to 350, where it snaps flat and
			// stops, roughly 1.4 s in all.
			if (transform.eulerAngles.y > 90 && isRotation90 == false){
				transform.Rotate(new Vector3(0,180,0));
				lbMoney.text = "$" + _money;
				spBG.sprite = atlas.GetSprite("Match3_head_back");
				isRotation90 = true;
			}
			if (transform.eulerAngles.y >= 350){
				transform.rotation = Quaternion.identity;
				isRotation = false;
			}
		}
	}
	
	public void initCard(float money){
		
		_money = money;
		isRotation90 = false;
		lbMoney.text = string.Empty;
		spBG.sprite = atlas.GetSprite("Match3_head_fore");
	}
	
	public void openCard(){
		isRotation = true;
		isRotation90 = false;
	}
	
	void OnClick(){
		
	}
}
