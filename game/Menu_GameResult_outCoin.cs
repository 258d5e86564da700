using UnityEngine;

public class Menu_GameResult_outCoin : MonoBehaviour {
    public Menu_GameResult gr;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Leaves the current scene for the purchase screen.
    /// </summary>
    public void btnBuyClick()
    {
        GM.LoadScenes(SceneName.purchase_screen);
    }
    public void btnCloseClick()
    {
        gr.closeResult();
    }


}
