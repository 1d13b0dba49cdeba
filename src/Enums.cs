/// <summary>
/// A card's raised or lowered state (Up, Down), and the scene states GameManager.sceneState moves
/// through: Playing once the deal ends, the settings dialog opening and closing, and game over.
/// </summary>
public enum State {
	Up,
	Down,
	Playing,
	InitializingSetting,
	TransitionSetting,
	EnteringGameOver
}

/// <summary>
/// Seats at the table. South is the player, West cpu_1, North cpu_2 and East cpu_3. None is the
/// starting value and Null the reset value for "nobody holds the table"; no code depends on the
/// numeric order.
/// </summary>
public enum HandOrder {
	None,
	Null,
	East,
	South,
	West,
	North
}

/// <summary>
/// CPU play strength. The CPU code also switches on difficulty.ToString(), so the names must stay.
/// </summary>
public enum Difficulty {
	Easy,
	Hard
}

/// <summary>
/// The screen currently shown. PopUpMessage fills its placeholders by this value.
/// </summary>
public enum CurrentScene {
	SignIn,
	Menu,
	Level,
	Titles,
	Quest,
	Purchase,
	Friend,
	Gameplay,
	GameOver
}

/// <summary>
/// Gem packs, smallest first. Used as (int) case labels against GameSave.lastPurchase.
/// </summary>
public enum PurchaseType {
	Gems_1,
	Gems_2,
	Gems_3,
	Gems_4,
	Gems_5
}

/// <summary>
/// Progress kinds passed to GameManager.ReportProgress. Played, Wins and Loses are also counted in
/// the save.
/// </summary>
public enum Achievement {
	Played,
	Wins,
	Loses,
	Coins,
	LastIsTwo,
	LastIsStraight,
	LastIsFullHouse,
	LastIsFoak,
	LastIsFlush
}
