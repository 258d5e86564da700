/*
 * Slides the check and play-again buttons 150 units up with NGUI SpringPosition and snaps them
 * back to where they started. Awake records both start positions and the raised targets. The
 * buttons must therefore already be at their resting places when the object wakes.
 */
using UnityEngine;

public class Menu_Game_Btn : MonoBehaviour
{
    public GameObject go_check;
    public GameObject go_playagain;
    private Vector3 startCheckPos;
    private Vector3 endCheckPos;
    private Vector3 startPlayPos;
    private Vector3 endPlayPos;
	// Use this for initialization
	void Awake ()
    {
        startCheckPos = go_check.transform.localPosition;
        startPlayPos = go_playagain.transform.localPosition;
        endCheckPos = new Vector3(go_check.transform.localPosition.x, 
            go_check.transform.localPosition.y+150, go_check.transform.localPosition.z);
        endPlayPos = new Vector3(go_playagain.transform.localPosition.x,
            go_playagain.transform.localPosition.y + 150, go_playagain.transform.localPosition.z);
	}
	
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}
    public void showBtnCheck()
    {
        // The check button starts rising one second later through autoShowCheck.
        Invoke("autoShowCheck",1.0F);
    }

    public void showNewGame()
    {
        SpringPosition sp = go_playagain.GetComponent<SpringPosition>();
        if (sp != null)
        {
            // A spring left enabled would keep pulling the button toward its target and undo the
            // reset below.
            sp.enabled = false;
        }
        go_check.transform.localPosition = startCheckPos;
        go_playagain.transform.localPosition = startPlayPos;
    }
    
    public void showBtnAgain()
    {
        SpringPosition sp_check = go_check.GetComponent<SpringPosition>();
        sp_check.enabled = false;
        go_check.transform.localPosition = startCheckPos;
        SpringPosition.Begin(go_playagain, endPlayPos, 3.0f);
    }

    

    public void autoShowCheck()
    {
        SpringPosition.Begin(go_check, endCheckPos ,3.0f);
    }
}
