using UnityEngine;

public class MatchScale : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// Scales once at start by the screen ratio on each axis, so the aspect may stretch; z is
		// kept.
		transform.localScale = new Vector3(transform.localScale.x*SM.k_w(),transform.localScale.y*SM.k_h(),transform.localScale.z);
	}
	
	// Update is called once per frame
	void Update () {
	}
}
