/*
 * A Unity component whose two private methods have empty bodies.
 */
using UnityEngine;

public class BaseView_Scratcher : MonoBehaviour {
	
	private void checkGame()
	{
	}
	
	private void newGame()
	{
	}
}
