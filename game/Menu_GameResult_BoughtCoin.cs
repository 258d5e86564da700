using UnityEngine;

public class Menu_GameResult_BoughtCoin : MonoBehaviour {

    public UILabel lb_coin;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Prints the bought amount with group separators.
    /// </summary>
    public void showCoin(int coin)
    {
        lb_coin.text = coin.ToString("n0");
    }

    
}
