/// <summary>
/// Card suits; as integers, club is 0, diamond 1, heart 2 and spade 3.
/// </summary>
public enum Deck {
	club,
	diamond,
	heart,
	spade
}
