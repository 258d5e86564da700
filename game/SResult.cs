/// <summary>
/// The outcome of a round: whether it was won, and an amount of money.
/// </summary>
public struct SResult {
	public bool isWin;
	public float money;
}
