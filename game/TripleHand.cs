using System.Collections.Generic;

/// <summary>
/// Three numbers of a triple-sevens hand; it pays money times count7.
/// </summary>
public struct TripleHand {
	public List<int> points;
	public int money;
	public int count7;
}
