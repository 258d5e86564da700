using UnityEngine;

public class Menu_GameResult_Lv_up : MonoBehaviour {
    public UILabel lb_lv;
    public UILabel lb_exp;
    public UILabel lb_bonus;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Level is shown plain, while exp and bonus get group separators.
    /// </summary>
    public void show(int nextLv, int nextExp, int bonus)
    {
        lb_lv.text = nextLv + "";
        lb_exp.text = nextExp.ToString("n0");
        lb_bonus.text = bonus.ToString("n0");
    }



}
