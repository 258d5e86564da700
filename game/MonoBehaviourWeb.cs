/*
 * Base for behaviours that own a Backestage and receive its completion callback.
 */
using UnityEngine;

public abstract class MonoBehaviourWeb : MonoBehaviour {
	public Backestage bs;
	public abstract void finish_Web ();
	public MonoBehaviourWeb() {
		bs=new Backestage (this);
	}
}
