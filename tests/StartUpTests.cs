/*
 * Starts the game fresh or restarted under chosen system locales, then checks the language choice,
 * the loading screen's colours and scale, crash-log forwarding, the return of a pooled shout and
 * the fade of a played hand's effect. Every test begins from a fresh start. The screen-width test
 * puts the width back in finally. The effect test retries fresh openings until one plays a triple
 * or a five-card hand.
 */
using System.IO;
using PathologicalGames;
using UnityEngine;
using Xunit;

/// <summary>J1, J2, J19, J20, J21: start-up, loading screen, crash forwarding, shouts and fades through the scene.</summary>
public class StartUpTests
{
	[Fact]
	public void FirstLaunchTakesSystemLanguageAndLaterLaunchesKeepIt()
	{
		// A Traditional Chinese locale on first launch sets both GameManager's language and
		// JalreTo's.
		Play.Fresh("zh_TW.UTF-8");
		Assert.Equal("ZH_TW", GameManager.language_Type);
		Assert.Equal(JalreTo.Language.ZH_TW, JalreTo.LanguageSetting);
		Assert.True(JalreTo.InitializedWithAppKey && JalreTo.OfferWallInitialized);

		// A later launch under an English locale keeps the saved choice.
		Play.Restart("en_US.UTF-8");
		Assert.Equal("ZH_TW", GameManager.language_Type);
	}

	[Fact]
	public void OtherSystemLanguagesStartInEnglish()
	{
		Play.Fresh("fr_FR.UTF-8");
		Assert.Equal("EN_US", GameManager.language_Type);
		Assert.True(GameManager.firstBootUp);
	}

	[Fact]
	public void LoadingRecoloursSuitsAndFitsTheScreen()
	{
		int width = UnityEngine.Screen.width;
		// At a width of 852 the loading screen scales to 0.75 in x and stays at 1 in z.
		UnityEngine.Screen.width = 852;
		try
		{
			Player player = Play.Fresh();
			Loading loading = Play.Get<Loading>(player, "LoadingScreen/Loading");
			// Changing the colour after start-up shows that the sprite follows it within 0.1 s.
			loading.heart_Color = new Color(0.3f, 0.4f, 0.5f, 1);
			player.Wait(0.1f);
			Assert.Equal(loading.heart_Color, loading.heart_Sprite.color);
			Assert.Equal(loading.spade_Color, loading.spade_Sprite.color);
			Transform parent = player.Find("LoadingScreen");
			Assert.Equal(0.75f, parent.localScale.x, 2);
			Assert.Equal(1f, parent.localScale.z);
		}
		finally { UnityEngine.Screen.width = width; }
	}

	class Faulty : MonoBehaviour
	{
		/// <summary>
		/// Throws on every frame, so the exception goes through the game loop to the crash log.
		/// </summary>
		void Update() { throw new System.InvalidOperationException("broken script"); }
	}

	[Fact]
	public void ScriptExceptionsReachTheCrashReportAndWarningsDoNot()
	{
		Player player = Play.Fresh();
		Debug.LogWarning("just a warning");
		new GameObject("Faulty").AddComponent<Faulty>();
		player.Wait(0.05f);
		string log = File.ReadAllText(JalreTo.CrashLogPath);
		Assert.Contains("broken script", log);
		Assert.DoesNotContain("just a warning", log);
	}

	[Fact]
	public void ShoutGoesBackToThePoolWhenItsAnimationEnds()
	{
		Player player = Play.Fresh();
		SpawnPool pool = PoolManager.Pools["CardSpawner"];
		// Spawning adds one to the pool's count. Once the shout's animation ends it is despawned
		// and the count goes back down.
		int before = pool.Count;
		Transform shout = pool.Spawn("Shout", player.Find("CardSpawner"));
		Assert.Equal(before + 1, pool.Count);
		player.Wait(0.1f);
		Assert.True(shout.gameObject.activeSelf);
		player.Wait(1f);
		Assert.False(shout.gameObject.activeSelf);
		Assert.Equal(before, pool.Count);
	}

	[Fact]
	public void APlayedHandsTableEffectShowsWhileItsClipPlaysAndHasFadedWhenItEnds()
	{
		// Tries up to 40 fresh openings. Only a Tip that plays a triple or a five-card hand is
		// checked, and the first such hand ends the test.
		for (int deal = 0; deal < 40; deal++)
		{
			GamePlayManager table = RoundTests.Opening(out Player player);
			player.Run("tap GamePlay/MiddleButtons/btn_Tip");
			player.Run("click GamePlay/MiddleButtons/btn_Play");
			// Singles and pairs play no effect clip; triples and five-card hands do.
			if (RoundTests.TableHand(table).x < 3) continue;
			Transparency effect = Play.Get<Transparency>(player, "GamePlay/TableCards/PlayerTable/Effects");
			tk2dSprite[] sprites = { effect.frameSprite, effect.ribbonSprite, effect.textSprite };
			player.Wait(0.1f);
			Assert.True(effect.gameObject.activeInHierarchy && effect.frameSprite.color.a > 0);
			// All three sprites fade together, sharing the frame's alpha.
			Assert.All(sprites, sprite => Assert.Equal(effect.frameSprite.color.a, sprite.color.a));
			player.Wait(0.5f);
			Assert.All(sprites, sprite => Assert.Equal(0f, sprite.color.a));
			return;
		}
		Assert.Fail("the player never opened with a triple or a five-card hand");
	}
}
