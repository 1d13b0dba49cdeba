/*
 * Runs the end-of-round screen for a four-seat card game: the player and three CPU opponents.
 * PreGameOver settles the round first. It charges each loser a price per card, scaled by hand
 * multipliers and capped at that loser's balance, pays the winner the total less a commission, and
 * saves the game. GameOver then lays out the result panels and redraws the losers' cards from the
 * static deck lists. NextValue tweens the balance and payout texts from values PreGameOver
 * captured, so PreGameOver must run before it; Reset clears panels and returns pooled cards, and
 * CheckInGameAlert shows a word-wrapped message in a popup.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

public class GameOverManager : MonoBehaviour {
	/// <summary>
	/// Per-seat penalty factors of the last hand. GameOverCalculation multiplies a loser's base
	/// payment by each factor above 1, and TextCheck gives each such factor one label row.
	/// CardCounts is the count charged at the current PPC.
	/// </summary>
	public static LoserMultiplier player_Multiplier;
	public static LoserMultiplier cpu_1_Multiplier;
	public static LoserMultiplier cpu_2_Multiplier;
	public static LoserMultiplier cpu_3_Multiplier;
	/// <summary>
	/// Factors earned by the winning hand. They apply to every loser's payment, appear on every
	/// loser's panel, and AchievementCalculation reads them when the player wins.
	/// </summary>
	public static WinnerMultiplier winner_Multiplier;

	public Animation anim_GameOver;

	/// <summary>
	/// Per-seat payout as set by PreGameOver. The winner's gain is positive, and each loser's loss
	/// is stored negated, which sends NumberTweenCallBack down its red, minus-sign branch.
	/// ObscuredDouble keeps the value masked in memory.
	/// </summary>
	public ObscuredDouble score_Player_GameOver;
	private ObscuredDouble score_CPU_1_GameOver,score_CPU_2_GameOver,score_CPU_3_GameOver;
	public Transform win_Transform;

	public GameObject player_Line_Obj;
	public GameObject cpu_1_Obj; 
	public GameObject cpu_2_Obj;
	public GameObject cpu_3_Obj;

	public Transform player_Transform;
	public Transform cpu_1_Transform;
	public Transform cpu_2_Transform;
	public Transform cpu_3_Transform;

	public Transform playerCard_Transform;
	public Transform cpu_1_Card_Transform;
	public Transform cpu_2_Card_Transform;
	public Transform cpu_3_Card_Transform;

	public TextMesh priceText, ppcText;
	public TextMesh playerCurrency;
	public TextMesh cpu_1_Currency;
	public TextMesh cpu_2_Currency;
	public TextMesh cpu_3_Currency;

	/// <summary>
	/// The player's in-game balance text; NextValue pairs it with gameplayManager's CPU balance
	/// texts.
	/// </summary>
	public TextMesh playerInGameCurrency;

	/// <summary>
	/// Yellow marks gains and the winner's payout and red marks losses; coffee tints the number
	/// labels of the winner panel's commission and title rows.
	/// </summary>
	private Color yellowColor = new Color(0.957f, 0.804f, 0.051f, 1), redColor = new Color(1, 0.055f, 0.055f, 1), coffeeColor = new Color(89f/255f, 64f/255f, 66f/255f, 1);

	/// <summary>
	/// Each entry is one card: x holds the rank and y the suit index, as DeckSpawner reads them; z
	/// is not read in this class.
	/// </summary>
	public static List<Vector3> player_Deck_List;
	public static List<Vector3> cpu_1_Deck_List;
	public static List<Vector3> cpu_2_Deck_List;
	public static List<Vector3> cpu_3_Deck_List;

	public Transform spawnerTransform;

	/// <summary>
	/// Start values for NextValue's tweens. PreGameOver zeroes the delta fields so payouts count up
	/// from 0, and it fills the in-game fields with the balances before settlement so each balance
	/// animates from old to new.
	/// </summary>
	private double tempCPU_1_Currency, tempCPU_2_Currency, tempCPU_3_Currency, tempPlayerCurrency;
	private double tempCPU_1_InGameCurrency, tempCPU_2_InGameCurrency, tempCPU_3_InGameCurrency, tempPlayerInGameCurrency;
	/// <summary>
	/// When true, PreGameOver doubles the running PPC instead of reloading the level price, then
	/// clears the flag, so each doubling covers one round.
	/// </summary>
	public ObscuredBool hasAddedBet = false;

	/// <summary>
	/// Price per card for the round being settled; PreGameOver sets it and uses it as the base of
	/// every loser's payment.
	/// </summary>
	public double currentPPC;
	public GamePlayManager gameplayManager;
	public GameManager gameManager;

	public TextMesh playerNameText;
	public TextMesh cpu_1_NameText;
	public TextMesh cpu_2_NameText;
	public TextMesh cpu_3_NameText;
	/// <summary>
	/// Holds the localized PPC caption, with a run of spaces in place of its [ppc] placeholder.
	/// </summary>
	public TextMesh tempText;

	public Animation gameOverEnd_Anim;
	private Vector3 playerScoreDetail;
	private Vector3 CPU_1_ScoreDetail;
	private Vector3 CPU_2_ScoreDetail;
	private Vector3 CPU_3_ScoreDetail;

	public AudioSource gameOver_AudioPlayer;

	public GameObject gem_Obj;
	public Animation gem_Anim;
    /// <summary>
    /// Prepares the end screen. It stops any seat animation still running, picks the player's frame
    /// by whether the player won, and hides the bet panel. It then shows the mask and starts the
    /// closing-in animation.
    /// </summary>
    public void Initialization()
    {
		gem_Obj.SetActive (false);
		player_Transform.GetComponent<Animation> ().Stop ();
		cpu_1_Transform.GetComponent<Animation> ().Stop ();
		cpu_2_Transform.GetComponent<Animation> ().Stop ();
		cpu_3_Transform.GetComponent<Animation> ().Stop ();

		if (GameManager.gamePlay_Manager.currentWinner == "Player")
        {
			player_Transform.FindChild("Frame").GetComponent<tk2dSprite>().SetSprite("frame2");
		}
        else
        {
			player_Transform.FindChild ("Frame").GetComponent<tk2dSprite> ().SetSprite ("gameover_frame_1");
        }

		// Both language versions of the bet label are scaled to zero before the whole bet panel is
		// turned off.
		gameplayManager.bet_Transform.FindChild ("ZH_TW").localScale = Vector3.zero;
		gameplayManager.bet_Transform.FindChild ("EN_US").localScale = Vector3.zero;
		gameplayManager.bet_Transform.gameObject.SetActive (false);
		gameplayManager.mask_Obj.SetActive (true);
		gameOverEnd_Anim.Play ("GameOver_End_In");
	}
	/// <summary>
	/// Reports one achievement step for each winning-hand factor above 1, with LastIsSF reported
	/// under Achievement.LastIsFlush. It is called only from PreGameOver's Player branch, so the
	/// winner check in each condition holds whenever it runs.
	/// </summary>
	private void AchievementCalculation(){
		if (winner_Multiplier.LastIsTwo > 1 && (GameManager.gamePlay_Manager.currentWinner == "Player")) {
			GameManager.ReportProgress (Achievement.LastIsTwo, 1);
		}
		if (winner_Multiplier.LastIsFoak > 1 && (GameManager.gamePlay_Manager.currentWinner == "Player")) {
			GameManager.ReportProgress (Achievement.LastIsFoak, 1);
		}
		if (winner_Multiplier.LastIsSF > 1 && (GameManager.gamePlay_Manager.currentWinner == "Player")) {
			GameManager.ReportProgress (Achievement.LastIsFlush, 1);
		}
		if (winner_Multiplier.LastIsFullHouse > 1 && (GameManager.gamePlay_Manager.currentWinner == "Player")) {
			GameManager.ReportProgress (Achievement.LastIsFullHouse, 1);
		}
		if (winner_Multiplier.LastIsStraight > 1 &&(GameManager.gamePlay_Manager.currentWinner == "Player")) {
			GameManager.ReportProgress (Achievement.LastIsStraight, 1);
		}
	}
	/// <summary>
	/// Scales a loser's base payment by each factor above 1, so a factor of 0 or 1 leaves the score
	/// unchanged rather than zeroing it. Loser factors apply first, then winner factors, and
	/// LastIsDragon contributes a fixed 4 whatever its stored value. Example: 5 cards at PPC 100
	/// gives 500, HasTwo 2 makes 1000, and a dragon makes 4000. The caller then caps the result at
	/// the loser's balance.
	/// </summary>
	public double GameOverCalculation(double score, LoserMultiplier loser, WinnerMultiplier winner)
    {
		if (loser.HasMoreThanTen > 1)
        {
			score *= loser.HasMoreThanTen;
        }

		if (loser.HasTwo > 1)
        {
			score *= loser.HasTwo;
        }

		if (loser.HasFoak > 1)
        {
			score *= loser.HasFoak;
        }

		if (loser.HasStraightFlush > 1)
        {
			score *= loser.HasStraightFlush;
        }

		if (winner.LastIsTwo > 1)
        {
			score *= winner.LastIsTwo;
        }

		if (winner.LastIsFoak > 1)
        {
			score *= winner.LastIsFoak;
        }

		if (winner.LastIsSF > 1)
        {
			score *= winner.LastIsSF;
        }
		if (winner.LastIsDragon > 1)
        {
			score *= 4;
        }

		return score;
	}

	public bool isPlaying()
    {
		return anim_GameOver.isPlaying;
	}

	/// <summary>
	/// Tears the screen down. It plays each seat's out animation, hides the winner badge and mask,
	/// and hides every result row. It then returns all spawned cards to the pool and blanks the
	/// payout texts.
	/// </summary>
	public void Reset()
    {
        player_Transform.GetComponent<Animation>().Play("GameOver_Loser_Out");
		cpu_1_Transform.GetComponent<Animation>().Play("GameOver_Loser_Out");
		cpu_2_Transform.GetComponent<Animation>().Play("GameOver_Loser_Out");
		cpu_3_Transform.GetComponent<Animation>().Play("GameOver_Loser_Out");
		win_Transform.gameObject.SetActive(false);
		gameplayManager.mask_Obj.SetActive(false);

		anim_GameOver.Play("GameOver_Out");
		foreach (Transform child in player_Transform)
        {
			// Line, Name, Frame, End and Card are the fixed parts of a seat panel; every other
			// child is a result row that GameOver fills, and those rows are hidden here.
			if (child.name != "Line" && child.name != "Name" && child.name != "Frame" && child.name != "End" && child.name != "Card")
            {
				child.gameObject.SetActive(false);
			}
		}

		foreach (Transform child in cpu_1_Transform)
        {
			if (child.name != "Line" && child.name != "Name" && child.name != "Frame" && child.name != "End" && child.name != "Card")
            {
				child.gameObject.SetActive(false);
			}
		}

		foreach (Transform child in cpu_2_Transform)
        {
			if (child.name != "Line" && child.name != "Name" && child.name != "Frame" && child.name != "End" && child.name != "Card")
            {
				child.gameObject.SetActive(false);
			}
		}

		foreach (Transform child in cpu_3_Transform)
        {
			if (child.name != "Line" && child.name != "Name" && child.name != "Frame" && child.name != "End" && child.name != "Card")
            {
				child.gameObject.SetActive(false);
			}
		}

		// Reparenting a child while enumerating its parent shifts the remaining children and can
		// skip the next sibling, so the outer while repeats the pass until no card is left. The
		// layer goes back to Default because DeckSpawner moved the cards to GamePlay.
		while (playerCard_Transform.childCount > 0)
        {
			ChangeLayerName(playerCard_Transform, "Default");
			foreach (Transform child in playerCard_Transform)
            {
				// Moving the card under spawnerTransform detaches it from this seat before the
				// pool takes it back.
				child.parent = spawnerTransform;
				PathologicalGames.PoolManager.Pools["CardSpawner"].Despawn(child);
			}
		}

		while (cpu_1_Card_Transform.childCount > 0)
        {
			ChangeLayerName(cpu_1_Card_Transform, "Default");
			foreach (Transform child in cpu_1_Card_Transform) 
            {
				child.parent = spawnerTransform;
				PathologicalGames.PoolManager.Pools["CardSpawner"].Despawn(child);
			}
		}

		while (cpu_2_Card_Transform.childCount > 0)
        {
			ChangeLayerName(cpu_2_Card_Transform, "Default");
			foreach (Transform child in cpu_2_Card_Transform)
            {
				child.parent = spawnerTransform;
				PathologicalGames.PoolManager.Pools["CardSpawner"].Despawn(child);
			}
		}

		while (cpu_3_Card_Transform.childCount > 0)
        {
			ChangeLayerName(cpu_3_Card_Transform, "Default");
			foreach (Transform child in cpu_3_Card_Transform)
            {
				child.parent = spawnerTransform;
				PathologicalGames.PoolManager.Pools["CardSpawner"].Despawn(child);
			}
		}

		cpu_1_Currency.text = string.Empty;
		cpu_2_Currency.text = string.Empty;
		cpu_3_Currency.text = string.Empty;
		playerCurrency.text = string.Empty;
	}
	private void ReportProgressSuccess(bool isSuccess)
	{
		
	}
	/// <summary>
	/// Appends count spaces to text; with a count of 0 or less it returns text unchanged.
	/// </summary>
	private string MultiplyString(string text, int count)
	{
		for(int i = 0; i < count; i++)
			text += " ";
		return text;
	}
	/// <summary>
	/// Settles the round. It sets the PPC and builds its caption, snapshots balances for the
	/// tweens, moves currency between seats by winner, reports history and saves. Balances change
	/// directly, so running it twice for one round charges twice.
	/// </summary>
	public void PreGameOver(){
		// Starts as one space; the sizing below adds enough spaces that the [ppc] gap leaves room
		// for the price shown in priceText.
		string PPC = " ";
		if (hasAddedBet == false)
        {
			// levelInfo is indexed from 0 while currentLevel counts from 1.
			currentPPC = GameManager.levelInfo[GameManager.currentLevel - 1].price;
			int next = 0;
			priceText.text = GameManager.CurrencyType(currentPPC);
			// Both branches size the gap the same way. The base is 10 spaces for up to two
			// characters, or 11 plus 2 per extra character; subtract one per comma, add 10 for
			// EN_US, and add one more space for prices of 1000 or more. Example: if priceText read
			// "1,000", 11 + 3*2 = 17, less 1 comma is 16, plus 10 in EN_US is 26, plus 1 is 27,
			// and with the starting space PPC holds 28 spaces.
			if ((currentPPC / 1000) >= 1)
			{
				if (priceText.text.Length > 2)
				{
					next =  11 + (priceText.text.Length - 2) * 2;
				}
				else
				{
					next = 10;
				}
				int commalength = 0;
				for (int m = 0; m < priceText.text.Length; m++)
				{
					if (priceText.text[m] == ',')
					{
						commalength += 1;
					}
				}
				next = next - commalength;
				if (GameManager.language_Type == "EN_US")
				{
					next = next + 10;
				}
				PPC = MultiplyString(PPC, next);
				PPC = MultiplyString(PPC, 1);
			}
			else
			{
				if (priceText.text.Length > 2)
				{
					next =  11 + (priceText.text.Length - 2) * 2;
				}
				else
				{
					next = 10;
				}
				int commalength = 0;
				for (int m = 0; m < priceText.text.Length; m++)
				{
					if (priceText.text[m] == ',')
					{
						commalength += 1;
					}
				}
				next = next - commalength;
				if (GameManager.language_Type == "EN_US")
				{
					next = next + 10;
				}
				PPC = MultiplyString(PPC, next);
			}
			// The localized caption holds a [ppc] placeholder, which the space run replaces.
			tempText.text = GameManager.TextString("Others", "PPC", GameManager.language_Type);
			tempText.text = tempText.text.Replace("[ppc]", PPC);
		}else{
			// A doubled bet scales the PPC left over from the previous round, not the level price,
			// so doubled bets in consecutive rounds give twice, then four times the price.
			currentPPC *= 2;
			int next = 0;
			priceText.text = GameManager.CurrencyType(currentPPC);
			if ((currentPPC / 1000) >= 1)
			{
				if (priceText.text.Length > 2)
				{
					next =  11 + (priceText.text.Length - 2) * 2;
				}
				else
				{
					next = 10;
				}
				int commalength = 0;
				for (int m = 0; m < priceText.text.Length; m++)
				{
					if (priceText.text[m] == ',')
					{
						commalength += 1;
					}
				}
				next = next - commalength;
				if (GameManager.language_Type == "EN_US")
				{
					next = next + 10;
				}
				PPC = MultiplyString(PPC, next);
				PPC = MultiplyString(PPC, 1);
			}
			else
			{
				if (priceText.text.Length > 2)
				{
					next =  11 + (priceText.text.Length - 2) * 2;
				}
				else
				{
					next = 10;
				}
				int commalength = 0;
				for (int m = 0; m < priceText.text.Length; m++)
				{
					if (priceText.text[m] == ',')
					{
						commalength += 1;
					}
				}
				next = next - commalength;
				if (GameManager.language_Type == "EN_US")
				{
					next = next + 10;
				}
				PPC = MultiplyString(PPC, next);
			}
			tempText.text = GameManager.TextString("Others", "PPC", GameManager.language_Type);
			tempText.text = tempText.text.Replace("[ppc]", PPC);
			hasAddedBet = false;
		}

		// Payout deltas tween up from zero in NextValue.
		tempPlayerCurrency = 0;
		tempCPU_1_Currency = 0;
		tempCPU_2_Currency = 0;
		tempCPU_3_Currency = 0;

		// Balances before settlement, used as start values for NextValue's balance tweens.
		tempPlayerInGameCurrency = (double)GameManager.gameSave.Currency;
		tempCPU_1_InGameCurrency = (double)gameplayManager.cpu_1_Currency;
		tempCPU_2_InGameCurrency = (double)gameplayManager.cpu_2_Currency;
		tempCPU_3_InGameCurrency = (double)gameplayManager.cpu_3_Currency;

		// Zeroing all four scores means a currentWinner matching none of the cases moves no
		// currency and shows 0 everywhere, but still reports history and saves.
		score_CPU_1_GameOver = 0;
		score_CPU_2_GameOver = 0;
		score_CPU_3_GameOver = 0;
		score_Player_GameOver = 0;

		cpu_1_Currency.text = string.Empty;
		cpu_2_Currency.text = string.Empty;
		cpu_3_Currency.text = string.Empty;
		playerCurrency.text = string.Empty;

		// Names are copied from the in-game labels so the end panels match them.
		playerNameText.text = GameManager.gameSave.PlayerName;
		cpu_1_NameText.text = gameplayManager.cpu_1_Name_Text.text;
		cpu_2_NameText.text = gameplayManager.cpu_2_Name_Text.text;
		cpu_3_NameText.text = gameplayManager.cpu_3_Name_Text.text;

		// Counts every settled round, win or lose, before the branch-specific Wins or Loses
		// report.
		GameManager.ReportProgress(Achievement.Played, 1);

		// Each CPU branch follows the same steps for its own seat. Each loser is charged
		// CardCounts times PPC, scaled by GameOverCalculation and capped at that loser's balance.
		// The winner is paid the sum less 10 percent through AddCurrency, each charge is deducted,
		// and the losers' scores are negated for display. Example: losses of 300, 200 and 500 sum
		// to 1000, and the winning CPU gains 900.
		switch (GameManager.gamePlay_Manager.currentWinner)
        {
			case "CPU_1":
                score_Player_GameOver = player_Multiplier.CardCounts * currentPPC;
				score_Player_GameOver = GameOverCalculation (score_Player_GameOver, player_Multiplier, winner_Multiplier);
				// The cap keeps a loser from paying more than it holds, and the winner's share is
				// summed from these capped amounts.
				if (score_Player_GameOver > GameManager.gameSave.Currency) {
					score_Player_GameOver = GameManager.gameSave.Currency;
				}
				score_CPU_2_GameOver = cpu_2_Multiplier.CardCounts * currentPPC;
				score_CPU_2_GameOver = GameOverCalculation (score_CPU_2_GameOver, cpu_2_Multiplier, winner_Multiplier);
				if (score_CPU_2_GameOver > gameplayManager.cpu_2_Currency) {
					score_CPU_2_GameOver = gameplayManager.cpu_2_Currency;
				}
				score_CPU_3_GameOver = cpu_3_Multiplier.CardCounts * currentPPC;
				score_CPU_3_GameOver = GameOverCalculation (score_CPU_3_GameOver, cpu_3_Multiplier, winner_Multiplier);
				if (score_CPU_3_GameOver > gameplayManager.cpu_3_Currency) {
					score_CPU_3_GameOver = gameplayManager.cpu_3_Currency;
				}
				score_CPU_1_GameOver = score_Player_GameOver + score_CPU_2_GameOver + score_CPU_3_GameOver;
				// The 10 percent commission comes off the CPU winner's gain; 0.1f is widened to
				// double for this product.
				score_CPU_1_GameOver = score_CPU_1_GameOver - score_CPU_1_GameOver * 0.1f;
				gameplayManager.cpu_1_Currency = GameManager.AddCurrency (gameplayManager.cpu_1_Currency, score_CPU_1_GameOver);
				// Deducts the charge, or the whole balance if the charge is larger.
				if (score_CPU_2_GameOver > gameplayManager.cpu_2_Currency) {
					gameplayManager.cpu_2_Currency -= gameplayManager.cpu_2_Currency;
				} else {
					gameplayManager.cpu_2_Currency -= score_CPU_2_GameOver;
				}
				if (score_CPU_3_GameOver > gameplayManager.cpu_3_Currency) {
					gameplayManager.cpu_3_Currency -= gameplayManager.cpu_3_Currency;
				} else {
					gameplayManager.cpu_3_Currency -= score_CPU_3_GameOver;
				}
				if (score_Player_GameOver > GameManager.gameSave.Currency) {
					GameManager.gameSave.Currency -= GameManager.gameSave.Currency;
				} else {
					GameManager.gameSave.Currency -= score_Player_GameOver;
				}
				// didPlayerWin selects the history report at the end of this method.
				GameManager.gamePlay_Manager.didPlayerWin = false;
				GameManager.ReportProgress (Achievement.Loses, 1);
				// Scores are negated only after the deductions, so the subtractions above use
				// positive amounts.
				score_Player_GameOver *= -1;
				score_CPU_2_GameOver *= -1;
				score_CPU_3_GameOver *= -1;
				// A saved balance at or below zero is stored as exactly 0.
				if (GameManager.gameSave.Currency <= 0) {
					GameManager.gameSave.Currency = 0;
				}
				break;
			// Same steps as the CPU_1 case, with CPU_2 as the winner.
			case "CPU_2":
				score_Player_GameOver = player_Multiplier.CardCounts * currentPPC;
				score_Player_GameOver = GameOverCalculation (score_Player_GameOver, player_Multiplier, winner_Multiplier);
				if (score_Player_GameOver > GameManager.gameSave.Currency) {
					score_Player_GameOver = GameManager.gameSave.Currency;
				}
				score_CPU_1_GameOver = cpu_1_Multiplier.CardCounts * currentPPC;
				score_CPU_1_GameOver = GameOverCalculation (score_CPU_1_GameOver, cpu_1_Multiplier, winner_Multiplier);
				if (score_CPU_1_GameOver > gameplayManager.cpu_1_Currency) {
					score_CPU_1_GameOver = gameplayManager.cpu_1_Currency;
				}
				score_CPU_3_GameOver = cpu_3_Multiplier.CardCounts * currentPPC;
				score_CPU_3_GameOver = GameOverCalculation (score_CPU_3_GameOver, cpu_3_Multiplier, winner_Multiplier);
				if (score_CPU_3_GameOver > gameplayManager.cpu_3_Currency) {
					score_CPU_3_GameOver = gameplayManager.cpu_3_Currency;
				}
				score_CPU_2_GameOver = score_Player_GameOver + score_CPU_1_GameOver + score_CPU_3_GameOver;
				score_CPU_2_GameOver = score_CPU_2_GameOver - score_CPU_2_GameOver * 0.1f;
				gameplayManager.cpu_2_Currency = GameManager.AddCurrency (gameplayManager.cpu_2_Currency, score_CPU_2_GameOver);
				if (score_CPU_1_GameOver > gameplayManager.cpu_1_Currency) {
					gameplayManager.cpu_1_Currency -= gameplayManager.cpu_1_Currency;
				} else {
					gameplayManager.cpu_1_Currency -= score_CPU_1_GameOver;
				}
				if (score_CPU_3_GameOver > gameplayManager.cpu_3_Currency) {
					gameplayManager.cpu_3_Currency -= gameplayManager.cpu_3_Currency;
				} else {
					gameplayManager.cpu_3_Currency -= score_CPU_3_GameOver;
				}
				if (score_Player_GameOver > GameManager.gameSave.Currency) {
					GameManager.gameSave.Currency -= GameManager.gameSave.Currency;
				} else {
					GameManager.gameSave.Currency -= score_Player_GameOver;
				}
				GameManager.gamePlay_Manager.didPlayerWin = false;
				GameManager.ReportProgress (Achievement.Loses, 1);
				score_Player_GameOver *= -1;
				score_CPU_1_GameOver *= -1;
				score_CPU_3_GameOver *= -1;
				if (GameManager.gameSave.Currency <= 0) {
					GameManager.gameSave.Currency = 0;
				}
				break;
			// Same steps as the CPU_1 case, with CPU_3 as the winner.
			case "CPU_3":
				score_Player_GameOver = player_Multiplier.CardCounts * currentPPC;
				score_Player_GameOver = GameOverCalculation (score_Player_GameOver, player_Multiplier, winner_Multiplier);
				if (score_Player_GameOver > GameManager.gameSave.Currency) {
					score_Player_GameOver = GameManager.gameSave.Currency;
				}
				score_CPU_1_GameOver = cpu_1_Multiplier.CardCounts * currentPPC;
				score_CPU_1_GameOver = GameOverCalculation (score_CPU_1_GameOver, cpu_1_Multiplier, winner_Multiplier);
				if (score_CPU_1_GameOver > gameplayManager.cpu_1_Currency) {
					score_CPU_1_GameOver = gameplayManager.cpu_1_Currency;
				}
				score_CPU_2_GameOver = cpu_2_Multiplier.CardCounts * currentPPC;
				score_CPU_2_GameOver = GameOverCalculation (score_CPU_2_GameOver, cpu_2_Multiplier, winner_Multiplier);
				if (score_CPU_2_GameOver > gameplayManager.cpu_2_Currency) {
					score_CPU_2_GameOver = gameplayManager.cpu_2_Currency;
				}
				score_CPU_3_GameOver = score_Player_GameOver + score_CPU_1_GameOver + score_CPU_2_GameOver;
				score_CPU_3_GameOver = score_CPU_3_GameOver - score_CPU_3_GameOver * 0.1f;
				gameplayManager.cpu_3_Currency = GameManager.AddCurrency (gameplayManager.cpu_3_Currency, score_CPU_3_GameOver);
				if (score_CPU_1_GameOver > gameplayManager.cpu_1_Currency) {
					gameplayManager.cpu_1_Currency -= gameplayManager.cpu_1_Currency;
				} else {
					gameplayManager.cpu_1_Currency -= score_CPU_1_GameOver;
				}
				if (score_CPU_2_GameOver > gameplayManager.cpu_2_Currency) {
					gameplayManager.cpu_2_Currency -= gameplayManager.cpu_2_Currency;
				} else {
					gameplayManager.cpu_2_Currency -= score_CPU_2_GameOver;
				}
				if (score_Player_GameOver > GameManager.gameSave.Currency) {
					GameManager.gameSave.Currency -= GameManager.gameSave.Currency;
				} else {
					GameManager.gameSave.Currency -= score_Player_GameOver;
				}
				GameManager.gamePlay_Manager.didPlayerWin = false;
				GameManager.ReportProgress (Achievement.Loses, 1);
				score_Player_GameOver *= -1;
				score_CPU_1_GameOver *= -1;
				score_CPU_2_GameOver *= -1;
				if (GameManager.gameSave.Currency <= 0) {
					GameManager.gameSave.Currency = 0;
				}
			break;
			// On a player win, the three CPUs pay as in the CPU cases, the player receives their
			// sum adjusted by the current title's bonus, and title experience may rise.
			case "Player":
				score_CPU_1_GameOver = cpu_1_Multiplier.CardCounts * currentPPC;
				score_CPU_1_GameOver = GameOverCalculation (score_CPU_1_GameOver, cpu_1_Multiplier, winner_Multiplier);
				if (score_CPU_1_GameOver > gameplayManager.cpu_1_Currency) {
					score_CPU_1_GameOver = gameplayManager.cpu_1_Currency;
				}
				score_CPU_2_GameOver = cpu_2_Multiplier.CardCounts * currentPPC;
				score_CPU_2_GameOver = GameOverCalculation (score_CPU_2_GameOver, cpu_2_Multiplier, winner_Multiplier);
				if (score_CPU_2_GameOver > gameplayManager.cpu_2_Currency) {
					score_CPU_2_GameOver = gameplayManager.cpu_2_Currency;
				}
				score_CPU_3_GameOver = cpu_3_Multiplier.CardCounts * currentPPC;
				score_CPU_3_GameOver = GameOverCalculation (score_CPU_3_GameOver, cpu_3_Multiplier, winner_Multiplier);
				if (score_CPU_3_GameOver > gameplayManager.cpu_3_Currency) {
					score_CPU_3_GameOver = gameplayManager.cpu_3_Currency;
				}
				score_Player_GameOver = score_CPU_3_GameOver + score_CPU_1_GameOver + score_CPU_2_GameOver;
				// Runs before the score is adjusted and reads only winner_Multiplier.
				AchievementCalculation ();
				// With removeCommision at 0, the title bonus is added and a 10 percent commission
				// taken, each rounded separately; otherwise only the bonus is added. Example: a
				// sum of 1000 with Effect 0.05 gives 1000 + 50 - 100 = 950 with commission, or
				// 1050 without.
				if(GameManager.gameSave.removeCommision == 0){
					// The Effect value is written with a decimal point, so it is read in the invariant
					// culture.
					score_Player_GameOver = score_Player_GameOver + (System.Math.Round(score_Player_GameOver * float.Parse(GameManager.TextString("Title", "Title_" + GameManager.gameSave.CurrentTitle, "Effect"), System.Globalization.CultureInfo.InvariantCulture)) - System.Math.Round((score_Player_GameOver * 0.1f)));
				}else{
					score_Player_GameOver = score_Player_GameOver + System.Math.Round(score_Player_GameOver * float.Parse(GameManager.TextString("Title", "Title_" + GameManager.gameSave.CurrentTitle, "Effect"), System.Globalization.CultureInfo.InvariantCulture));
				}
				if (score_CPU_1_GameOver > gameplayManager.cpu_1_Currency) {
					gameplayManager.cpu_1_Currency -= gameplayManager.cpu_1_Currency;
				} else {
					gameplayManager.cpu_1_Currency -= score_CPU_1_GameOver;
				}
				if (score_CPU_2_GameOver > gameplayManager.cpu_2_Currency) {
					gameplayManager.cpu_2_Currency -= gameplayManager.cpu_2_Currency;
				} else {
					gameplayManager.cpu_2_Currency -= score_CPU_2_GameOver;
				}
				if (score_CPU_3_GameOver > gameplayManager.cpu_3_Currency) {
					gameplayManager.cpu_3_Currency -= gameplayManager.cpu_3_Currency;
				} else {
					gameplayManager.cpu_3_Currency -= score_CPU_3_GameOver;
				}
				// CPU scores are negated after the deductions so they display as losses; the
				// player's gain stays positive.
				score_CPU_1_GameOver *= -1;
				score_CPU_2_GameOver *= -1;
				score_CPU_3_GameOver *= -1;
				GameManager.gameSave.Currency = GameManager.AddCurrency (GameManager.gameSave.Currency, score_Player_GameOver);
				// Coins progress uses the final adjusted gain.
				GameManager.ReportProgress (Achievement.Coins, score_Player_GameOver);
				GameManager.ReportProgress (Achievement.Wins, 1);
				GameManager.gamePlay_Manager.didPlayerWin = true;
				// Title experience grows only below level 99: 1 point per win, or 2 while
				// expDoubleTime is nonzero. When the total reaches the EXP listed for the next
				// level, the level rises by one. The experience total is not reset here, and at
				// most one level is gained per call.
				if (GameManager.gameSave.CurrentTitleLevel < 99) {
					if(GameManager.gameSave.expDoubleTime == 0){
						GameManager.gameSave.CurrentTitleLevelExp += 1;
					}else{
						GameManager.gameSave.CurrentTitleLevelExp += 2;
					}
					if(GameManager.gameSave.CurrentTitleLevelExp >= int.Parse(GameManager.TextString("TitleLevel", "TitleLevel_" + (GameManager.gameSave.CurrentTitleLevel + 1), "EXP"))){
						GameManager.gameSave.CurrentTitleLevel++;
					}
				}
			break;
		}

		// On a loss, the player's score was negated above, so negating it again reports the amount
		// lost as a positive number alongside false.
		if (GameManager.gamePlay_Manager.didPlayerWin) {
			GameManager.ReportHistory (true, score_Player_GameOver);
		} else {
			GameManager.ReportHistory (false, -score_Player_GameOver);
		}
		// Saves after all balances and title progress have been updated.
		GameManager.SaveGame();
	}

	/// <summary>
	/// Lays out the result for the current winner: the winner panel and badge, a multiplier panel
	/// for each loser, loss colours, and the losers' cards redrawn from the deck lists. The
	/// winner's own cards are not spawned, and a currentWinner outside the four cases changes
	/// nothing.
	/// </summary>
	public void GameOver()
    {
        switch (GameManager.gamePlay_Manager.currentWinner)
        {
            case "CPU_1":
                WinnerTextCheck (cpu_1_Obj, cpu_1_Transform);
                TextCheck (player_Multiplier, player_Transform, player_Line_Obj);
                TextCheck (cpu_2_Multiplier, cpu_2_Transform, cpu_2_Obj);
                TextCheck (cpu_3_Multiplier, cpu_3_Transform, cpu_3_Obj);

				cpu_2_Currency.color = redColor;
				cpu_3_Currency.color = redColor;
				playerCurrency.color = redColor;

                DeckSpawner (player_Deck_List, playerCard_Transform);
                DeckSpawner (cpu_2_Deck_List, cpu_2_Card_Transform);
                DeckSpawner (cpu_3_Deck_List, cpu_3_Card_Transform);

                cpu_1_Currency.color = yellowColor;
                break;
            case "CPU_2":
                WinnerTextCheck (cpu_2_Obj, cpu_2_Transform);
                TextCheck (player_Multiplier, player_Transform, player_Line_Obj);
                TextCheck (cpu_1_Multiplier, cpu_1_Transform, cpu_1_Obj);
                TextCheck (cpu_3_Multiplier, cpu_3_Transform, cpu_3_Obj);

                cpu_1_Currency.color = redColor;
				cpu_3_Currency.color = redColor;
				playerCurrency.color = redColor;

                DeckSpawner (player_Deck_List, playerCard_Transform);
                DeckSpawner (cpu_1_Deck_List, cpu_1_Card_Transform);
                DeckSpawner (cpu_3_Deck_List, cpu_3_Card_Transform);

                cpu_2_Currency.color = yellowColor;
                break;
            case "CPU_3":
                WinnerTextCheck (cpu_3_Obj, cpu_3_Transform);
                TextCheck (player_Multiplier, player_Transform, player_Line_Obj);
                TextCheck (cpu_2_Multiplier, cpu_2_Transform, cpu_2_Obj);
                TextCheck (cpu_1_Multiplier, cpu_1_Transform, cpu_1_Obj);

                cpu_1_Currency.color = redColor;
				cpu_2_Currency.color = redColor;
				playerCurrency.color = redColor;

                DeckSpawner (player_Deck_List, playerCard_Transform);
                DeckSpawner (cpu_1_Deck_List, cpu_1_Card_Transform);
                DeckSpawner (cpu_2_Deck_List, cpu_2_Card_Transform);

                cpu_3_Currency.color = yellowColor;
                break;
            case "Player":
                WinnerTextCheck (player_Line_Obj, player_Transform);
                TextCheck (cpu_1_Multiplier, cpu_1_Transform, cpu_1_Obj);
                TextCheck (cpu_2_Multiplier, cpu_2_Transform, cpu_2_Obj);
                TextCheck (cpu_3_Multiplier, cpu_3_Transform, cpu_3_Obj);

                cpu_1_Currency.color = redColor;
				cpu_2_Currency.color = redColor;
				cpu_3_Currency.color = redColor;

                DeckSpawner (cpu_1_Deck_List, cpu_1_Card_Transform);
                DeckSpawner (cpu_2_Deck_List, cpu_2_Card_Transform);
                DeckSpawner (cpu_3_Deck_List, cpu_3_Card_Transform);

                playerCurrency.color = yellowColor;
                break;
        }
    }

    /// <summary>
    /// Only the Line_5 child of obj stays active. The badge moves to the winner's column at x -4.8,
    /// -1.6, 1.6 or 4.8 for Player, CPU_1, CPU_2 or CPU_3.
    /// </summary>
    private void WinnerTextCheck(GameObject obj, Transform parent)
    {
        foreach (Transform child in obj.transform)
        {
            if (child.name == "Line_5")
            {
                child.gameObject.SetActive(true);
            }
            else
            {
                child.gameObject.SetActive(false);
            }
        }

        win_Transform.gameObject.SetActive(true);
        win_Transform.GetComponent<Animation>().Play();

        switch (GameManager.gamePlay_Manager.currentWinner)
        {
            case "CPU_1":
                win_Transform.localPosition = new Vector3(-1.60f, 0, 0);
                break;
            case "CPU_2":
                win_Transform.localPosition = new Vector3(1.60f, 0, 0);
                break;
            case "CPU_3":
                win_Transform.localPosition = new Vector3(4.8f, 0, 0);
                break;
            case "Player":
                win_Transform.localPosition = new Vector3(-4.8f, 0, 0);
                break;
        }

        parent.FindChild("End").GetComponent<TextMesh>().text = GameManager.TextString("Others", "End", GameManager.language_Type);

        // Walks the panel rows in child order. Every result row except "6" is hidden; row "6"
        // shows the commission and then ends the loop, so rows after it in child order are left as
        // they were.
        foreach (Transform child in parent)
        {
            if (child.name != "Line" && child.name != "Name" && child.name != "Frame" && child.name != "End" && child.name != "Card")
            {
				if (child.name != "6") {
					child.gameObject.SetActive (false);
                } else
                {
                    child.gameObject.SetActive(true);
                    child.localScale = new Vector3(1, 1, 1);
					// Shows -0% only when the player wins with removeCommision set, matching
					// PreGameOver, which skips the commission in that case; every CPU win shows
					// -10%.
					if (GameManager.gamePlay_Manager.currentWinner == "Player" && GameManager.gameSave.removeCommision != 0) {
						child.FindChild (child.name).GetComponent<TextMesh> ().text = GameManager.TextString("Others", "Commision", GameManager.language_Type);
						child.FindChild (child.name).FindChild("Number").GetComponent<TextMesh> ().text = "-0%";
					} else {
						child.FindChild (child.name).GetComponent<TextMesh> ().text = GameManager.TextString("Others", "Commision", GameManager.language_Type);
						child.FindChild (child.name).FindChild("Number").GetComponent<TextMesh> ().text = "-10%";
					}
					if (GameManager.language_Type == "EN_US") {
						child.FindChild (child.name).GetComponent<TextMesh> ().fontSize = 30;
					} else {
						child.FindChild (child.name).GetComponent<TextMesh> ().fontSize = 35;
					}
					child.FindChild (child.name).FindChild ("Number").GetComponent<TextMesh> ().color = coffeeColor;
                    child.FindChild(child.name).FindChild("Number").localScale = new Vector3(1, 1, 1);
                    break;
                }
				// Row "5" was just hidden by the check above, and on a player win it is shown
				// again with the title name and bonus. It is only reached if it comes before row
				// "6" in child order.
				if (GameManager.gamePlay_Manager.currentWinner == "Player" && child.name == "5") {
					// Literal backslash-n pairs in the title table become real line breaks.
					string title = GameManager.TextString("Title", "Title_" + GameManager.gameSave.CurrentTitle, "Name_" + GameManager.language_Type).Replace("\\n", "\n");
					child.gameObject.SetActive(true);
					child.localScale = new Vector3(1, 1, 1);
					child.FindChild(child.name).GetComponent<TextMesh>().text = title;
					child.FindChild(child.name).GetComponent<TextMesh>().fontSize = 35;
					// The bonus is shown as Effect times 100 with a percent sign, parsed in the
					// invariant culture as in PreGameOver.
					child.FindChild(child.name).FindChild("Number").GetComponent<TextMesh>().text = "+ " + (float.Parse(GameManager.TextString("Title", "Title_" + GameManager.gameSave.CurrentTitle, "Effect"), System.Globalization.CultureInfo.InvariantCulture) * 100).ToString() + "%";
					child.FindChild(child.name).FindChild("Number").GetComponent<TextMesh>().color = coffeeColor;
					child.FindChild(child.name).FindChild("Number").localScale = new Vector3(1, 1, 1);
                }
            }
        }
	}

    /// <summary>
    /// Builds a loser's multiplier panel. Result rows are scaled to zero width and height, row "1"
    /// shows the card count, and the rest start hidden. Each factor above 1 then takes the next
    /// hidden row in child order, in a fixed sequence from MoreThanTen through the winner's Dragon;
    /// if the rows run out, later factors get no row. Finally the seat's in animation plays.
    /// </summary>
    private void TextCheck (LoserMultiplier loser, Transform parent, GameObject obj)
    {
        foreach (Transform child in parent)
        {
            if (child.name != "Line" && child.name != "Name" && child.name != "Frame" && child.name != "End" && child.name != "Card")
            {
                child.localScale = new Vector3(0, 0, 1);

                if (child.name == "1")
                {
                    child.gameObject.SetActive(true);
                    child.FindChild(child.name).FindChild("Number").GetComponent<TextMesh> ().text = loser.CardCounts.ToString();
                    child.FindChild(child.name).FindChild("Number").localPosition = new Vector3(1.62f, 0, 0);
                }
                else
                {
                    child.gameObject.SetActive(false);
                }
            }
        }

        // Every child of obj is switched on, unlike WinnerTextCheck, which keeps only Line_5.
        foreach (Transform child in obj.transform)
        {
            child.gameObject.SetActive(true);
        }

		// MultiplierText is built from a key such as "MTT", and its Text becomes the row label.
		MultiplierText multiplyTextClass = new MultiplierText ("MTT");

        if (loser.HasMoreThanTen > 1)
        {
            foreach (Transform child in parent)
            {
                if (child.name != "Line" && child.name != "Name" && child.name != "Frame" && child.name != "End" && child.name != "Card")
                {
                    if (child.gameObject.activeSelf == false)
                    {
                        child.gameObject.SetActive(true);
						child.FindChild(child.name).GetComponent<TextMesh> ().text = multiplyTextClass.Text;
						child.FindChild(child.name).GetComponent<TextMesh>().fontSize = 30;
						child.FindChild(child.name).FindChild("Number").GetComponent<TextMesh> ().text = "X2";
                        break;
                    }
                }
            }
        }

		multiplyTextClass = new MultiplierText ("HasTwo");

        if (loser.HasTwo > 1)
        {
            foreach (Transform child in parent)
            {
                if (child.name != "Line" && child.name != "Name" && child.name != "Frame" && child.name != "End" && child.name != "Card")
                {
                    if (child.gameObject.activeSelf == false)
                    {
                        child.gameObject.SetActive(true);
						child.FindChild(child.name).GetComponent<TextMesh> ().text = multiplyTextClass.Text;
						child.FindChild(child.name).GetComponent<TextMesh>().fontSize = 35;
						// HasTwo and LastIsTwo show their stored factor; the other rows show a
						// fixed X2, or X4 for the dragon, which matches the fixed 4 in
						// GameOverCalculation.
						child.FindChild(child.name).FindChild("Number").GetComponent<TextMesh> ().text = "X" + loser.HasTwo;
                        break;
                    }
                }
            }
        }

		multiplyTextClass = new MultiplierText ("HasFoak");

        if (loser.HasFoak > 1)
        {
            foreach (Transform child in parent)
            {
                if (child.name != "Line" && child.name != "Name" && child.name != "Frame" && child.name != "End" && child.name != "Card")
                {
                    if (child.gameObject.activeSelf == false)
                    {
                        child.gameObject.SetActive(true);
						child.FindChild(child.name).GetComponent<TextMesh> ().text = multiplyTextClass.Text;
						child.FindChild(child.name).GetComponent<TextMesh>().fontSize = 35;
						child.FindChild(child.name).FindChild("Number").GetComponent<TextMesh> ().text = "X2";
                        break;
                    }
                }
            }
        }

		multiplyTextClass = new MultiplierText ("HasSF");

        if (loser.HasStraightFlush > 1)
        {
            foreach (Transform child in parent)
            {
                if (child.name != "Line" && child.name != "Name" && child.name != "Frame" && child.name != "End" && child.name != "Card")
                {
                    if (child.gameObject.activeSelf == false)
                    {
                        child.gameObject.SetActive(true);
						child.FindChild(child.name).GetComponent<TextMesh> ().text = multiplyTextClass.Text;
						child.FindChild(child.name).GetComponent<TextMesh>().fontSize = 35;
						child.FindChild(child.name).FindChild("Number").GetComponent<TextMesh> ().text = "X2";
                        break;
                    }
                }
            }
        }

		// Winner factors come from the static winner_Multiplier, so every loser's panel repeats
		// them.
		multiplyTextClass = new MultiplierText ("IsTwo");

        if (winner_Multiplier.LastIsTwo > 1)
        {
            foreach (Transform child in parent)
            {
                if (child.name != "Line" && child.name != "Name" && child.name != "Frame" && child.name != "End" && child.name != "Card")
                {
                    if (child.gameObject.activeSelf == false)
                    {
                        child.gameObject.SetActive(true);
						child.FindChild(child.name).GetComponent<TextMesh> ().text = multiplyTextClass.Text;
						child.FindChild(child.name).GetComponent<TextMesh>().fontSize = 35;
						child.FindChild(child.name).FindChild("Number").GetComponent<TextMesh> ().text = "X" + winner_Multiplier.LastIsTwo;
                        break;
                    }
                }
            }
        }

		multiplyTextClass = new MultiplierText ("IsFoak");

        if (winner_Multiplier.LastIsFoak > 1)
        {
            foreach (Transform child in parent)
            {
                if (child.name != "Line" && child.name != "Name" && child.name != "Frame" && child.name != "End" && child.name != "Card")
                {
                    if (child.gameObject.activeSelf == false)
                    {
                        child.gameObject.SetActive(true);
						child.FindChild (child.name).GetComponent<TextMesh> ().text = multiplyTextClass.Text;
						child.FindChild(child.name).GetComponent<TextMesh>().fontSize = 35;
						child.FindChild(child.name).FindChild("Number").GetComponent<TextMesh> ().text = "X2";
                        break;
                    }
                }
            }
        }

		multiplyTextClass = new MultiplierText ("IsSF");

        if (winner_Multiplier.LastIsSF > 1)
        {
            foreach (Transform child in parent)
            {
                if (child.name != "Line" && child.name != "Name" && child.name != "Frame" && child.name != "End" && child.name != "Card")
                {
                    if (child.gameObject.activeSelf == false)
                    {
                        child.gameObject.SetActive(true);
						child.FindChild(child.name).GetComponent<TextMesh> ().text = multiplyTextClass.Text;
						child.FindChild(child.name).GetComponent<TextMesh>().fontSize = 35;
						child.FindChild(child.name).FindChild("Number").GetComponent<TextMesh> ().text = "X2";
                        break;
                    }
                }
            }
        }

		multiplyTextClass = new MultiplierText ("IsDragon");

        if (winner_Multiplier.LastIsDragon > 1)
        {
            foreach (Transform child in parent)
            {
                if (child.name != "Line" && child.name != "Name" && child.name != "Frame" && child.name != "End" && child.name != "Card")
                {
                    if (child.gameObject.activeSelf == false)
                    {
                        child.gameObject.SetActive(true);
						child.FindChild(child.name).GetComponent<TextMesh> ().text = multiplyTextClass.Text;
						child.FindChild(child.name).GetComponent<TextMesh>().fontSize = 35;
						child.FindChild(child.name).FindChild("Number").GetComponent<TextMesh> ().text = "X4";
                        break;
                    }
                }
            }
        }

        parent.GetComponent<Animation>().Play("GameOver_Loser_In");
    }

    /// <summary>
    /// Draws a row of face-up cards from deckList under parent. Each card comes from the
    /// CardSpawner pool, moves to the GamePlay sorting layer, is scaled to 0.2, and gets its
    /// number, suit and face sprites.
    /// </summary>
    private void DeckSpawner(List<Vector3> deckList, Transform parent)
    {
		// Card bodies take sorting orders 60, 62, 64 and so on, and each card's overlays sit one
		// above its body, so every later card draws over the one before it.
		int sortingOrder = 58;
        float spawnSpace = 0.0f;
        int baoCardIndex = 0;

        // Suit index whose numbers use the b_ sprite set, along with suit 4.
        baoCardIndex = 1;

		// Shifts the row left by half its width so it centres on x 0 of the parent's own parent.
		// With 5 cards spaced 0.15 apart, the parent moves to -0.3 and the cards sit at 0 to 0.6.
		parent.localPosition = new Vector3(0.0f - 0.075f * (deckList.Count-1), 0.0f, 0.0f);

		string layerName = "GamePlay";
        for (int i = 0; i < deckList.Count; i++)
        {
			Transform tempTransform = PathologicalGames.PoolManager.Pools["CardSpawner"].Spawn("Card", parent);
			ChangeLayerName(tempTransform, layerName);

			tempTransform.localScale = new Vector3(0.2f, 0.2f, 1.0f);
            tempTransform.localPosition = new Vector3(spawnSpace, 1.94f, 0.0f);

			// These display-only cards get no active collider, and the Card tag and plain card
			// sprite are reset on the reused pool object.
			tempTransform.FindChild("Card").GetComponent<BoxCollider>().enabled = false;
			tempTransform.FindChild("Card").tag = "Card";
			tempTransform.FindChild("Card").GetComponent<tk2dSprite>().SetSprite("card");
			tempTransform.FindChild ("Card").GetComponent<tk2dSprite> ().SortingOrder = sortingOrder + 2;

			int suitSortingOrder = sortingOrder + 3;
			sortingOrder += 2;

            foreach (Transform child in tempTransform.FindChild("Card"))
            {
                switch (child.name)
                {
                    case "Number":
						string suitTitle = string.Empty;
						if (deckList [i].y == baoCardIndex || deckList [i].y == 4) {
							suitTitle = "b_";                                                                        
						} else {
							suitTitle = "r_";
						}
						// The sprite name joins the prefix and the rank, so suit 2 with rank 7
						// gives r_7. Ranks must be whole numbers for the float's ToString to match
						// a sprite name.
						child.GetComponent<tk2dSprite> ().SetSprite (suitTitle + deckList [i].x.ToString ());
                        child.GetComponent<tk2dSprite>().SortingOrder = suitSortingOrder;
                        break;
                    case "Suit":
                        // Ranks 9, 10 and 11 use the suit sprite with an s suffix and show the j,
                        // q and k face sprites; all other ranks hide the remaining child sprites.
                        switch(deckList[i].x.ToString())
                        {
                            case "11":
                                child.GetComponent<tk2dSprite>().SetSprite("suit_" + deckList[i].y.ToString() + "s");
                                break;
                            case "10":
                                child.GetComponent<tk2dSprite>().SetSprite("suit_" + deckList[i].y.ToString() + "s");
                                break;
                            case "9":
                                child.GetComponent<tk2dSprite>().SetSprite("suit_" + deckList[i].y.ToString() + "s");
                                break;
                            default:
                                child.GetComponent<tk2dSprite>().SetSprite("suit_" + deckList[i].y.ToString());
                                break;
                        }
                        child.GetComponent<tk2dSprite>().SortingOrder = suitSortingOrder;
                        break;
                    default:
                        switch(deckList[i].x.ToString())
                        {
                            case "11":
                                child.gameObject.SetActive(true);
                                child.GetComponent<tk2dSprite>().SetSprite("k");
                                break;
                            case "10":
                                child.gameObject.SetActive(true);
                                child.GetComponent<tk2dSprite>().SetSprite("q");
                                break;
                            case "9":
                                child.gameObject.SetActive(true);
                                child.GetComponent<tk2dSprite>().SetSprite("j");
                                break;
                            default:
                                child.gameObject.SetActive(false);
                                break;
                        }
                        child.GetComponent<tk2dSprite>().SortingOrder = suitSortingOrder;
                        break;
                }
            }

            spawnSpace += 0.15f;
        }
	}

	/// <summary>
	/// Runs eight 0.5 second tweens at once. Four drive the in-game balance texts from the
	/// pre-settlement snapshot to the current balances (mode 1), and four drive the end-screen
	/// payout texts from 0 to each seat's score (mode 2). It relies on PreGameOver having filled
	/// the snapshot and scores.
	/// </summary>
	public void NextValue()
    {
		CocosAction.RunAction(gameObject, CCSpawn.Create(
				CCActionTween.Create(0.5f, gameObject, "NumberTweenCallBack", new object[] { gameplayManager.cpu_1_Currency_Text, cpu_1_Currency, "1"}, tempCPU_1_InGameCurrency, (double)gameplayManager.cpu_1_Currency),
				CCActionTween.Create(0.5f, gameObject, "NumberTweenCallBack", new object[] { gameplayManager.cpu_2_Currency_Text, cpu_2_Currency, "1"}, tempCPU_2_InGameCurrency, (double)gameplayManager.cpu_2_Currency),
				CCActionTween.Create(0.5f, gameObject, "NumberTweenCallBack", new object[] { gameplayManager.cpu_3_Currency_Text, cpu_3_Currency, "1"}, tempCPU_3_InGameCurrency, (double)gameplayManager.cpu_3_Currency),
				CCActionTween.Create(0.5f, gameObject, "NumberTweenCallBack", new object[] { playerInGameCurrency, playerCurrency, "1"}, tempPlayerInGameCurrency, (double)GameManager.gameSave.Currency),

				CCActionTween.Create(0.5f, gameObject, "NumberTweenCallBack", new object[] { gameplayManager.cpu_1_Currency_Text, cpu_1_Currency, "2"}, tempCPU_1_Currency, (double)score_CPU_1_GameOver),
				CCActionTween.Create(0.5f, gameObject, "NumberTweenCallBack", new object[] { gameplayManager.cpu_2_Currency_Text, cpu_2_Currency, "2"}, tempCPU_2_Currency, (double)score_CPU_2_GameOver),
				CCActionTween.Create(0.5f, gameObject, "NumberTweenCallBack", new object[] { gameplayManager.cpu_3_Currency_Text, cpu_3_Currency, "2"}, tempCPU_3_Currency, (double)score_CPU_3_GameOver),
				CCActionTween.Create(0.5f, gameObject, "NumberTweenCallBack", new object[] { playerInGameCurrency, playerCurrency, "2"}, tempPlayerCurrency, (double)score_Player_GameOver)
				));
	}

	/// <summary>
	/// Tween callback. parameter[0] is the current tweened value, and parameter[1] is the array
	/// given at creation, holding the balance text, the payout text and the mode. Mode 1 writes the
	/// balance text; mode 2 writes the payout text with a sign and colour, so 0 shows with a plus
	/// sign in yellow.
	/// </summary>
	private void NumberTweenCallBack(object[] parameter)
	{
		double number = (double)parameter[0];
		object[] textureName = (object[])parameter[1];
		TextMesh firstText = (TextMesh)textureName[0];
		TextMesh secondText = (TextMesh)textureName[1];
		string action = (string)textureName[2];

		switch(action)
		{
		case "1":
			firstText.text = GameManager.CurrencyType(number);
			break;
		case "2":
			secondText.text = GameManager.CurrencyType(number);
			if(number >= 0)
			{
				secondText.text = "+" + secondText.text;
				secondText.color = yellowColor;
			} else {
				secondText.text = "-" + secondText.text;
				secondText.color = redColor;
			}
			break;
		}
	}
	/// <summary>
	/// Shows the first message from JalreTo.GetInGameAlertMessage in the gem popup, wrapped to 40
	/// characters for EN_US or 20 for ZH_TW. A null or empty array does nothing, and any other
	/// language passes 0, which ResolveTextSize turns into an empty string.
	/// </summary>
	public void CheckInGameAlert()
	{
		string[] inGameAlertMessage = JalreTo.GetInGameAlertMessage();
		if (inGameAlertMessage != null && inGameAlertMessage.Length > 0) {
			gem_Obj.SetActive (true);
			int tempTextSize = 0;
			switch (GameManager.language_Type) {
			case "EN_US":
				tempTextSize = 40;
				break;
			case "ZH_TW":
				tempTextSize = 20;
				break;
			}
			inGameAlertMessage [0] = ResolveTextSize (inGameAlertMessage [0], tempTextSize);
			gem_Obj.transform.FindChild ("Text").GetComponent<TextMesh> ().text = inGameAlertMessage [0];
			gem_Anim.Play ("Gem_In");
		}
	}
	/// <summary>
	/// Greedy line wrap: ZH_TW may break between any two characters and EN_US only at spaces, while
	/// any other language produces no words and returns an empty string. A word joins the current
	/// line unless the line would pass lineLength; otherwise the line is closed with a newline and
	/// the word starts the next one, so a word longer than the limit still gets its own line.
	/// </summary>
	string ResolveTextSize(string input, int lineLength) {
		
		// Split the input into words:
		string[] words = new string[0];
		switch (GameManager.language_Type) {
		case "ZH_TW":
			 words = new string[input.Length];
			for (int i = 0; i < input.Length; i++) {
				words [i] = Convert.ToString (input [i]);
			}
			break;
		case "EN_US":
			words = input.Split (' ');
			break;
		}
		// Prepare result
		string result = "";
		string line = "";
		string testedLine = "";

		foreach (string word in words) {
			switch (GameManager.language_Type) {
			case "ZH_TW":
				testedLine = line + string.Empty + word;
				break;
			case "EN_US":
				// In EN_US the first word also gets a leading space, which the check at the end
				// strips. Example, limit 8: " one" fits, " one two" is 8 and fits, and " one two
				// three" is too long, so the result is "one two\nthree".
				testedLine = line + " " + word;
				break;
			}
			// If the very first EN_US word exceeds the limit, the empty line is flushed and the
			// result begins with a newline.
			if( testedLine.Length > lineLength ) {
				result += line + "\n";
				line = word;
			} else {
				line = testedLine;
			}
		}

		// Flush out the last remaining testedline value
		result += line;
		if (result.Length > 0 && result.Substring (0, 1) == " ") {
			return result.Substring (1, result.Length - 1);
		} else {
			return result;
		}
	}
    
	private string SignValue(float x, float y)
    {
		string _sign = "-";
		return _sign;
	}

	private long Conversion(TextMesh text, float x, float y)
    {
		text.color = redColor;
		return 1;
	}

	/// <summary>
	/// Sets the sorting layer on tempTransform's renderer and, through recursion, on every
	/// descendant's. Objects without a MeshRenderer are skipped, but their children are still
	/// visited.
	/// </summary>
	private void ChangeLayerName(Transform tempTransform, string name) {
		if (tempTransform.GetComponent<MeshRenderer> () != null) {
			tempTransform.GetComponent<MeshRenderer> ().sortingLayerName = name;
		}
		foreach (Transform child in tempTransform) {
			if (child.GetComponent<MeshRenderer> () != null) {
				child.GetComponent<MeshRenderer> ().sortingLayerName = name;
			}
			ChangeLayerName (child, name);
		}
	}
}
