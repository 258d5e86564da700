/*
 * Ratios of the screen's width and height to a 1136 by 640 reference layout.
 */
using UnityEngine;

public class SM
{
	public static float realWidth = 1136;
	public static float realHeight = 640;
	
	public static float k_w()
	{
		float k = Screen.width / realWidth;
		return k;
	}
	
	public static float k_h()
	{
		float k = Screen.height / realHeight;
		return k;
	}
}
