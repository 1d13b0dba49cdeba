/*
 * Calls GameOverManager.GameOverCalculation on a bare component and checks that loser and winner
 * multipliers scale a base score of 1000.
 */
using UnityEngine;
using Xunit;

/// <summary>The settlement rules the round end rests on: GameOverManager.GameOverCalculation.</summary>
public class SettlementTests
{
	[Fact]
	public void LoserAndWinnerMultipliersMultiplyTheScore()
	{
		EngineLoop.Clear();
		GameOverManager gameOver = new GameObject("GameOver").AddComponent<GameOverManager>();
		Assert.Equal(1000, gameOver.GameOverCalculation(1000, LoserMultiplier.None, WinnerMultiplier.None));

		LoserMultiplier tenCardsTwoTwos = new LoserMultiplier(2, 4, 1, 1, 11);
		WinnerMultiplier lastWasATwo = new WinnerMultiplier(2, 1, 1, 1, 1, 1);
		// The two multipliers together turn 1000 into 16000, sixteen times the base.
		Assert.Equal(16000, gameOver.GameOverCalculation(1000, tenCardsTwoTwos, lastWasATwo));

		WinnerMultiplier dragon = new WinnerMultiplier(1, 1, 1, 2, 1, 1);
		Assert.Equal(4000, gameOver.GameOverCalculation(1000, LoserMultiplier.None, dragon));
	}
}
