using UnityEngine;

/// <summary>
/// Shows the player's level and the progress toward the next level from the user held by the menu.
/// </summary>
public class LVManage : MonoBehaviour
{
	public UISlider exp_slider;	
	public UILabel LV_Text;
	
	public Panel_menu menu;
	public int _baseExp = 5;

    // Use this for initialization
    void Start()
    {
        updateView();
    }

    // Update is called once per frame
    void Update()
    {
    }
	
	/// <summary>
	/// Read again after any change to experience or level, since nothing refreshes the slider by
	/// itself.
	/// </summary>
	public void updateView()
	{
		exp_slider.sliderValue = menu.user.curExpPercent(); 
		LV_Text.text = menu.user.lv.ToString();	
	}
}
