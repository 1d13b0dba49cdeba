using System.Collections.Generic;

/// <summary>
/// The player's saved progress. GameManager loads it at start and SaveGame writes it through
/// ObscuredPrefs. Perk fields hold a unix expiry time in seconds; 0 means not owned, and removeAds
/// -99 means owned for good.
/// </summary>
public class GameSave {
	public double Currency = 10000;
	public int CurrencyLevel = 0;
	public string PlayerName = "Player";
	public int CurrentTitle = 1;
	public int CurrentTitleLevel = 1;
	/// <summary>
	/// Total experience; the TitleLevel table holds the total each level starts at.
	/// </summary>
	public int CurrentTitleLevelExp = 0;
	public string CurrentAvatarFrame = "1_1";
	public int Achievement_Win = 0;
	public int Achievement_Lost = 0;
	public int Achievement_Played = 0;
	public long expDoubleTime = 0;
	public long removeAds = 0;
	public long removeCommision = 0;
	public long vipExpirationDate = 0;
	public int lastPurchase = 0;
	/// <summary>
	/// One entry per settled round from ReportHistory: the amount won, or minus the amount lost.
	/// </summary>
	public List<double> History = new List<double>();
}

/// <summary>
/// One level of the level table (GameManager.levelInfo): the price per leftover card, and the
/// coins the level is meant for, which also sets the opponents' money.
/// </summary>
public class LevelInfo {
	public double price;
	public long condition;

	public LevelInfo(double price, long condition){
		this.price = price;
		this.condition = condition;
	}
}
