/*
 * Runs a timed bonus button: it counts down from the menu's bonus time, shown as mm:ss, and then
 * turns the button active so a click grants the bonus through the menu and restarts the count. The
 * state is held in static fields, so it outlives this component and is shared by every instance;
 * dayTime keeps the date the count last restarted. Start either restarts or resumes the count, and
 * Countdown then runs once a second through InvokeRepeating until time reaches zero.
 */
using UnityEngine;

public class Menu_Bonus : MonoBehaviour
{
    public static int totalTime;
    public static int time; //second
    public static bool isBonus;
    public static string dayTime;
    public UILabel lbTime;
    public UISlicedSprite bg;

    public Panel_menu menu;

	// Use this for initialization
	void Start ()
    {
        BonusEvent();
        totalTime = menu.bonus.time;
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    void BonusEvent()
    {
        // Compares today's date as yyyyMMdd with the stored one. On the first run or on a new day
        // the count restarts from totalTime; otherwise the static time and isBonus carry on.
        if (dayTime == null || dayTime != System.DateTime.Now.ToString("yyyyMMdd"))
        {
            dayTime = System.DateTime.Now.ToString("yyyyMMdd");
            startCount();
        }
        else
        {
            continueCount();
        }
    }

    public void clickBonus()
    {
        if (isBonus)
        {
            isBonus = false;
            menu.getBonus();
            startCount();
        }
    }

    void continueCount()
    {
        if(isBonus)
        {
            bg.spriteName = "bonus_btn";
            lbTime.gameObject.SetActive(false);
        }
        else
        {
            bg.spriteName = "bonus_btn_gray";
            lbTime.gameObject.SetActive(true);
            // Resumes from the static time left earlier; the label keeps its old text until the
            // first Countdown tick rewrites it.
            InvokeRepeating("Countdown", 0, 1);
        }
    }

    void startCount()
    {
        //start
        time = totalTime;
        bg.spriteName = "bonus_btn_gray";
        lbTime.gameObject.SetActive(true);
        // Shows minutes and seconds, e.g. time 125 gives 02:05.
        lbTime.text = (time / 60).ToString("00") + ":" + (time % 60).ToString("00");
        InvokeRepeating("Countdown", 0, 1);
    }

    void Countdown()
    {
        if (!isBonus)
        {
            time--;
            
            lbTime.text = (time / 60).ToString("00") + ":" + (time % 60).ToString("00");
            // CancelInvoke with no arguments stops every pending Invoke on this component, which
            // ends the Countdown repeat.
            if (time <= 0)
            {
                time = 0;
                bg.spriteName = "bonus_btn";
                lbTime.gameObject.SetActive(false);
                isBonus = true;
                CancelInvoke();
            }
        }
    }
    
}
