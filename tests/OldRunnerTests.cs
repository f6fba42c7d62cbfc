/*
 * Tests for the older scenes: MainMenu, Upgrades, LevelSelection, the Level1A runner and the
 * converter in Choppa2. They use the same Game driver: start a scene on fresh prefs, click, touch
 * and type by name, then check scene loads, statics, UI text and saved prefs.
 */
using UnityEngine;
using Xunit;

namespace Tests
{
	public class OldRunnerTests
	{
		[Fact]
		public void J25_TheOldMenusSaveTheCharacterAndLoadTheirScenes()
		{
			var game = new Game("MainMenu");
			// Both GameOver flags are set beforehand so the test can show that starting a game
			// clears them.
			UFO.GameOver = RedComet.GameOver = true;
			Assert.Contains("scene: Choppa2", game.Do("click MainMenu.onStartGame", "wait 0.1"));
			Assert.False(UFO.GameOver || RedComet.GameOver);

			game = new Game("MainMenu");
			Assert.Contains("scene: Upgrades", game.Do("click MainMenu.onUpgrades"));
			game.Do("click Upgrades.Character2");
			Assert.Equal(2, PlayerPrefs.GetInt("currentCharacter"));
			Assert.Contains("scene: MainMenu", game.Do("click Upgrades.onMenu"));
			Assert.Contains("scene: Level2", game.Do("click LevelSelection.onLevel2"));
		}

		[Fact]
		public void J26_TheOldRunCountsCoinsPausesAndEndsOnAnEnemy()
		{
			var game = new Game("Level1A", "currentCharacter", 1, "MaxDistance", 1f);
			game.Do("wait 1");
			Assert.NotNull(GameObject.Find("GreenDragon"));
			Assert.InRange(Level1A.timer, 0.9f, 1.1f);
			var enemy = GameObject.Find("Enemy(Clone)");
			float x = enemy.transform.position.x;
			game.Do("click Level1A.onPause", "wait 1");
			// The timer keeps its value of about 1 through a paused second.
			Assert.InRange(Level1A.timer, 0.9f, 1.1f);
			// The pause button is hidden while paused, so a second pause click prints "hidden".
			Assert.Contains("hidden", game.Do("click Level1A.onPause"));
			game.Do("click Level1A.onResume", "touch PointSystem Coin", "wait 0.1");
			Assert.Equal("Score: 1", game.Script<PointSystem>().PlayerScoreUI.text);
			Assert.True(enemy.transform.position.x < x);
			Assert.False(game.Script<Level1A>().gameOverScreen.activeSelf);
			// The enemy hit shows the game over screen and hides the pause button, while the enemy
			// itself stays in place. The run's one coin is saved as TotalScore 1.
			game.Do("touch PointSystem Enemy(Clone) hit", "wait 0.1");
			Assert.Same(enemy, GameObject.Find("Enemy(Clone)"));
			Assert.True(game.Script<Level1A>().gameOverScreen.activeSelf);
			Assert.False(game.Script<Level1A>().pauseButton.activeSelf);
			Assert.True(PlayerPrefs.GetFloat("MaxDistance") > 1f);
			Assert.Equal(1, PlayerPrefs.GetInt("TotalScore"));
			// A second hit after game over doesn't save the coins again.
			game.Do("touch PointSystem Enemy(Clone) hit", "wait 0.1");
			Assert.Equal(1, PlayerPrefs.GetInt("TotalScore"));

			var bat = game.Script<BrownBatLite>().gameObject;
			game.Do("touch BrownBatLite GreenDragon hit", "wait 0.1");
			Assert.True(bat == null);
		}

		[Fact]
		public void J27_TheConverterConvertsTheTypedNumberEitherWay()
		{
			var game = new Game("Choppa2");
			// The converter is added at run time. 100 °C gives 212 °F, and on the other button 100
			// °F gives (100 − 32) × 5 / 9 = 37.77778 °C.
			game.Do("add NewBehaviourScript", "type NewBehaviourScript.myinputfield 100", "click NewBehaviourScript.onCelsius", "wait 0.1");
			var converter = game.Script<NewBehaviourScript>();
			Assert.Equal("212", converter.outputUI.text);
			game.Do("click NewBehaviourScript.onFar", "wait 0.1");
			Assert.Equal("37.77778", converter.outputUI.text);
			int errors = Engine.Errors.Count;
			// A lone "-" isn't a number: no error is logged and the last result stays. 212 °F then
			// gives 100 °C.
			game.Do("type NewBehaviourScript.myinputfield -", "wait 0.1");
			Assert.Equal(errors, Engine.Errors.Count);
			Assert.Equal("37.77778", converter.outputUI.text);
			game.Do("type NewBehaviourScript.myinputfield 212", "wait 0.1");
			Assert.Equal("100", converter.outputUI.text);
		}
	}
}
