using System.Collections.Generic;

/// <summary>
/// The dealer total and the player's hands of a blackjack round.
/// </summary>
public struct BJ_GameData {
	public int Total;
	public List<BJHand> Hands;
}

public struct BJHand {
	public int Point;
	public float moeny;
}

public struct BJHand_TwoCard {
	public int Point1;
	public int Point2;
}
