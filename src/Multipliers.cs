/// <summary>
/// A loser's settlement factors. Each factor is 2 when it applies and 1 when it does not (HasTwo
/// doubles once per "2" held); GameOverManager.GameOverCalculation multiplies only the factors
/// above 1. CardCounts is the number of cards left in the hand.
/// </summary>
public class LoserMultiplier {
	/// <summary>
	/// Neutral factors and no cards: settles nothing extra.
	/// </summary>
	public static readonly LoserMultiplier None = new LoserMultiplier(1, 1, 1, 1, 0);

	public readonly int HasMoreThanTen;
	public readonly int HasTwo;
	public readonly int HasFoak;
	public readonly int HasStraightFlush;
	public readonly int CardCounts;

	public LoserMultiplier(int hasMoreThanTen, int hasTwo, int hasFoak, int hasStraightFlush, int cardCounts){
		HasMoreThanTen = hasMoreThanTen;
		HasTwo = hasTwo;
		HasFoak = hasFoak;
		HasStraightFlush = hasStraightFlush;
		CardCounts = cardCounts;
	}
}

/// <summary>
/// The winner's last-hand factors. The arguments come in ResultCheck's order: basicCount (doubles
/// per "2" in the last hand), twisterCount (four of a kind), fFoAKCount (straight flush), numCount
/// (dragon), fStraightFlushCount (full house) and doubleCount (straight, also set by a straight
/// flush).
/// </summary>
public class WinnerMultiplier {
	/// <summary>
	/// Neutral factors: the last hand adds nothing.
	/// </summary>
	public static readonly WinnerMultiplier None = new WinnerMultiplier(1, 1, 1, 1, 1, 1);

	public readonly int LastIsTwo;
	public readonly int LastIsFoak;
	public readonly int LastIsSF;
	public readonly int LastIsDragon;
	public readonly int LastIsFullHouse;
	public readonly int LastIsStraight;

	public WinnerMultiplier(int basicCount, int twisterCount, int fFoAKCount, int numCount, int fStraightFlushCount, int doubleCount){
		LastIsTwo = basicCount;
		LastIsFoak = twisterCount;
		LastIsSF = fFoAKCount;
		LastIsDragon = numCount;
		LastIsFullHouse = fStraightFlushCount;
		LastIsStraight = doubleCount;
	}
}

/// <summary>
/// The localized label of one multiplier on the game-over screen, read from the "Multiplier" text
/// table in the current language (keys MTT, HasTwo, HasFoak, HasSF, IsTwo, IsFoak, IsSF, IsDragon).
/// </summary>
public class MultiplierText {
	public string Text;

	public MultiplierText(string key){
		Text = GameManager.TextString("Multiplier", key, GameManager.language_Type);
	}
}
