/*
 * Test behaviour that builds a local Backestage on start, separate from the inherited bs; its
 * handlers do nothing.
 */
using UnityEngine;
public class UniParse_Test : MonoBehaviourWeb {
	// Use this for initialization
    void Start () {
	   Backestage bs= new Backestage (this);
	}
	
	// Update is called once per frame  
	void Update () {
	
	}
	public void clickNewUser(){

	}
	public void clickUpdateUser(){

	}

	public override void finish_Web(){}
}
