/*
 * Keeps a bonus time and a bonus amount in PlayerPrefs; each getter reads its key directly, so a
 * missing key reads as 0.
 */
using UnityEngine;

public class c_bonus {

	//上次看广告的时间
	private int _time;
	public int time{
		get{
			return PlayerPrefs.GetInt("c_bonus_time");
		}
		set{
			PlayerPrefs.SetInt("c_bonus_time",value);
			_time=value;
		}
	}
	//上次看广告成功后获得的值
	private int _bonus;
	public int bonus{
		get{
			return PlayerPrefs.GetInt("c_bonus_bonus");
		}
		set{
			PlayerPrefs.SetInt("c_bonus_bonus",value);
			_bonus=value;
		}
	}
}
