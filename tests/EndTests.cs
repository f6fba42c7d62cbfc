/*
 * Tests the end of a run: pausing, buying a continue, the save at game over, the paid ads, and the
 * scenery, cleanup and car triggers. Each test starts through Game.Run, which puts the character
 * in the prefs as owned and chosen, picks a mode on the menu and lands the dragon on the floor. It
 * then drives the run with text commands through Game.Do. Each Do clears the captured output
 * first, so the string it returns holds only that call's printed lines. Checks read static fields,
 * component fields and PlayerPrefs, which the Game constructor points at a new temp file for each
 * run.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class EndTests
	{
		[Fact]
		public void J22_PauseStopsTheRunAndMenuOrRetryLeaveIt()
		{
			var game = Game.Run("GreenDragon", "onClassic", "MaxDistance1", 500f);
			// One second of play, then the pause button; a paused game has a time scale of 0.
			game.Do("wait 1", "click Desert1.onPause");
			Assert.Equal(0f, Time.timeScale);
			Assert.True(game.Script<PausePanel>().gameObject.activeSelf);
			// Distance1 is read before and after a paused second to show that the distance stops
			// counting.
			float distance = GreenDragon.Distance1;
			game.Do("wait 1");
			Assert.Equal(distance, GreenDragon.Distance1);
			// No coin was touched, so the pause panel's score reads 0.
			Assert.Equal("0", game.Script<PausePanel>().scoreUI.text);
			Assert.EndsWith("m", game.Script<PausePanel>().distanceUI.text);
			game.Do("click Desert1.onResume", "wait 1");
			Assert.True(GreenDragon.Distance1 > distance);
			// Restarting from the pause panel reloads Desert1, and the load shows up as a "scene:"
			// line in this Do's output.
			Assert.Contains("scene: Desert1", game.Do("click Desert1.onDesert1", "wait 0.1"));
			// Going to the menu is expected to pass through the GameToMenu scene before Menu
			// loads.
			var output = game.Do("click Desert1.onMenu", "wait 0.1");
			Assert.Contains("scene: GameToMenu", output);
			Assert.Contains("scene: Menu", output);
		}

		[Fact]
		public void J23_ABoughtContinueRevivesOnceThenTheRunIsSavedAndTheLevelRises()
		{
			var game = Game.Run("GreenDragon", "onClassic", "TotalScore", 600, "TotalPlayerScore", 9.5f);
			game.Do("touch GreenDragon Coin", "press space", "wait 2.5", "release space", "touch BombR bullet(Clone) hit");
			// Each boss bullet costs 0.5 health, so five hits take the starting 2.5 health to 0.
			for (int i = 0; i < 5; i++) game.Do("touch GreenDragon BossGBullet(Clone) hit");
			game.Do("wait 0.2");
			var life = game.Script<LifeContinue>();
			Assert.True(life.gameObject.activeSelf);
			Assert.True(life.continueBuyBlock.activeSelf);
			game.Do("click GreenDragon.BuyLife", "wait 4");
			Assert.Equal(100, PlayerPrefs.GetInt("TotalScore"));
			Assert.Equal(2.5f, GreenDragon.gdhealth);
			Assert.False(GreenDragon.GameOver1);

			// The continue has been used, so the next five hits end the run for good.
			for (int i = 0; i < 5; i++) game.Do("touch GreenDragon BossGBullet(Clone) hit");
			game.Do("wait 0.5");
			Assert.True(GreenDragon.GameOver1);
			Assert.False(life.gameObject.activeSelf);
			Assert.True(game.Script<GreenDragon>().deadEyes.activeSelf);
			Assert.InRange(game.Script<GreenDragon>().transform.position.y, 10f, 15f);
			Assert.Equal(1, PlayerPrefs.GetInt("PlayerLevel"));
			// 100 left after the continue, plus the 1 coin touched, plus 500 more that the saved
			// run is expected to add.
			Assert.Equal(100 + 1 + 500, PlayerPrefs.GetInt("TotalScore"));
			Assert.Equal(9.5f + Points.PlayerScore, PlayerPrefs.GetFloat("TotalPlayerScore"));
			Assert.True(PlayerPrefs.GetFloat("TotalDistance1") > 0);
			game.Do("wait 4");
			Assert.True(PlayerPrefs.GetFloat("MaxDistance1") > 0);
			Assert.True(game.Script<GameOverScreen>().GOP.GetBool("4In"));
		}

		[Fact]
		public void J23_UnderFiveHundredCoinsNoContinueIsForSaleAndADoubleAdPaysTheRunsCoinsAgain()
		{
			// With 400 coins, which is under the 500 a continue costs, the buy block stays hidden.
			var game = Game.Run("GreenDragon", "onClassic", "TotalScore", 400);
			game.Do("touch GreenDragon Coin", "wait 2.5", "seed 17");
			for (int i = 0; i < 5; i++) game.Do("touch GreenDragon BossGBullet(Clone) hit");
			game.Do("wait 0.2");
			// A click on a hidden button does nothing and prints a "hidden:" line.
			Assert.Contains("hidden: GreenDragon.BuyLife", game.Do("click GreenDragon.BuyLife"));
			Assert.True(GreenDragon.GameOver1);
			// 400 plus the run's one coin gives 401. The double ad then pays that coin again,
			// giving 402.
			Assert.Equal(401, PlayerPrefs.GetInt("TotalScore"));
			game.Do("click LifeContinue.ShowAdDouble");
			Assert.Equal(402, PlayerPrefs.GetInt("TotalScore"));
		}

		[Fact]
		public void J24_SceneryScrollsScrapesCleansUpAndTheCarSwitches()
		{
			var game = Game.Run("GreenDragon", "onClassic");
			// Takes the first active object whose name starts with "Parallaxing", so this check
			// needs at least one active layer.
			var layer = Engine.Live().First(g => g.name.StartsWith("Parallaxing") && g.activeInHierarchy);
			var before = layer.GetComponent<Renderer>().material.mainTextureOffset;
			game.Do("press d", "wait 1", "release d");
			Assert.NotEqual(before, layer.GetComponent<Renderer>().material.mainTextureOffset);

			game.Do("touch GreenDragon Floor", "wait 0.1");
			Assert.True(game.Script<Scrape>().ScrapeAnim.GetBool("ScrapeIn"));
			game.Do("touch GreenDragon Floor exit", "wait 0.1");
			Assert.True(game.Script<Scrape>().ScrapeAnim.GetBool("ScrapeOut"));

			var litter = game.Script<CleanUp>().gameObject;
			game.Do("wait 5");
			// A destroyed object compares equal to null, so this shows that CleanUp removed its
			// object within 5 seconds.
			Assert.True(litter == null);

			// The speed layer keeps the distance scrolled when the boss holds the dragon back.
			var speedLayer = game.Script<SpeedParallax1>();
			float scrolled = speedLayer.offset.x;
			game.Do("wait 3");
			Assert.True(BossG.stopChar);
			Assert.True(speedLayer.offset.x > scrolled);

			game.Do("touch Sparkle GreenDragon");
			Assert.True(game.Script<Sparkle>().ql.activeSelf);

			// Hitting the floor alone doesn't turn car mode on. Touching the Vehicle turns it on,
			// leaving the floor keeps it on, and only the dragon leaving the car turns it off.
			game.Do("touch Car Floor hit");
			Assert.False(Car.CarMode);
			game.Do("touch Car Vehicle");
			Assert.True(Car.CarMode);
			game.Do("touch Car Floor exit");
			Assert.True(Car.CarMode);
			game.Do("touch Car GreenDragon exit");
			Assert.False(Car.CarMode);
		}
	}
}
