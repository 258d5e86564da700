/// <summary>
/// The value is the card count of a round.
/// </summary>
public enum match3Type {
	six = 6,
	nine = 9
}
