/*
 * A class with no members beyond a constructor that does nothing.
 */
using UnityEngine;

public class SM_Match3_Nine
{
	public SM_Match3_Nine()
	{
	}
}
