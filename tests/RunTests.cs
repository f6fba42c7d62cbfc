/*
 * Run tests cover flight, boost, distance and levels, bullets, coins, bombs, bosses, the level
 * generators, perks, the extra boost, portals, and the Time Attack and Survival modes. Each starts
 * through Game.Run or a menu Game, plays by timed presses and named touches, and checks statics on
 * the character, Points, boss and perk types as well as saved prefs. The player is looked up by
 * its Player tag each time, because a run can hold any of the characters.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class RunTests
	{
		static GameObject Player { get { return GameObject.FindWithTag("Player"); } }

		[Fact]
		public void J11_TheChosenCharacterFliesBoostsAndCountsDistance()
		{
			// RedDragon is third in Game.Run's list, so character 3 is saved as owned and chosen.
			var game = Game.Run("RedDragon", "onClassic", "Char3Purchased", 1);
			Assert.Equal("RedDragon", Player.name);
			Assert.Null(GameObject.Find("GreenDragon"));
			Assert.InRange(RedDragon.Distance3, 0f, 1f);
			var body = Player.GetComponent<Rigidbody2D>();
			// Holding q for two seconds lifts the dragon. Then d, held for a second, uses jet
			// fuel, moves it right faster than 5 and adds distance.
			game.Do("wait 1", "press q", "wait 2");
			Assert.True(body.velocity.y > 0);
			float x = Player.transform.position.x, jet = RedDragon.curJet;
			game.Do("release q", "press d", "wait 1", "release d");
			Assert.True(RedDragon.curJet < jet);
			Assert.True(body.velocity.x > 5);
			Assert.True(RedDragon.Distance3 > 0);
			Assert.True(game.Script<RedDragon>().jetBar.fillAmount < 1);
		}

		[Fact]
		public void J12_CrossingALevelThresholdSavesTheLevelAndPaysTheBonus()
		{
			// Each character starts 0.1 below the 100 mark. Two seconds of d push it past, which
			// saves level 1 and pays a 100 coin bonus.
			foreach (var c in new[] { new[] { "GreenDragon", "1", "gdLevel" }, new[] { "BlueBob", "2", "bbLevel" } })
			{
				var game = Game.Run(c[0], "onClassic", "TotalDistance" + c[1], 99.9f);
				game.Do("press d", "wait 2");
				Assert.Equal(1, PlayerPrefs.GetInt(c[2]));
				Assert.Equal(100, Points.Score);
			}

			// A run with a level-up adds its distance to the lifetime total once.
			var run = Game.Run("GreenDragon", "onSurvival", "TotalDistance1", 95f);
			run.Do("press d", "wait 4");
			Assert.Equal(1, PlayerPrefs.GetInt("gdLevel"));
			float levelUp = GreenDragon.Distance1;
			foreach (var bomb in new[] { "BombR", "BombG", "BombP" }) run.Do("touch " + bomb + " GreenDragon hit");
			run.Do("wait 0.1");
			Assert.True(GreenDragon.GameOver1);
			// If the total had the distance added both at the level-up and at the end, the
			// increase over 95 would exceed the final Distance1. The range, with a 0.01 margin
			// each side, allows only a single addition.
			Assert.InRange(PlayerPrefs.GetFloat("TotalDistance1") - 95f, levelUp - 0.01f, GreenDragon.Distance1 + 0.01f);
		}

		[Fact]
		public void J13_BulletsFlyAheadAtTheFireRateAndGoPast15Units()
		{
			var game = Game.Run("GreenDragon", "onClassic");
			// Half a second of fire at the fire rate gives exactly one bullet, ahead of the
			// player. Two seconds later every bullet has been removed.
			game.Do("press space", "wait 0.5");
			var bullets = Engine.Live().Where(g => g.name == "bullet(Clone)").ToList();
			Assert.Single(bullets);
			Assert.True(bullets.All(b => b.transform.position.x > Player.transform.position.x));
			game.Do("release space", "wait 2");
			Assert.True(bullets.All(b => b == null));
		}

		[Fact]
		public void TheTopFirePowerTierDeals3()
		{
			// currentFP1 4 picks the top fire power tier for the Green Dragon, whose bullets deal
			// 3.
			var game = Game.Run("GreenDragon", "onClassic", "currentFP1", 4);
			game.Do("press space", "wait 0.1");
			Assert.Equal(3f, Bullet4.BulletDamage);
		}

		[Fact]
		public void J14_ACoinAddsToTheScoreAndJet()
		{
			var game = Game.Run("GreenDragon", "onClassic");
			game.Do("press d", "wait 0.5", "release d");
			float jet = GreenDragon.curJet;
			// One coin adds 1 to the score and 2 to the jet.
			game.Do("touch GreenDragon Coin");
			Assert.Equal(1, Points.Score);
			Assert.Equal(jet + 2, GreenDragon.curJet);
		}

		[Fact]
		public void J15_BombsCostHealthAndBulletsBlowThemUp()
		{
			var game = Game.Run("GreenDragon", "onClassic");
			game.Do("wait 1");
			Assert.NotNull(GameObject.Find("Chunk(Clone)"));
			float health = GreenDragon.gdhealth;
			// A green bomb costs 1 health. A bullet destroys the red bomb, adds to the player
			// score and fills the invincibility meter.
			game.Do("touch GreenDragon BombG hit");
			Assert.Equal(health - 1, GreenDragon.gdhealth);
			var bomb = game.Script<BombR>().gameObject;
			game.Do("touch BombR bullet(Clone) hit", "wait 0.2");
			Assert.True(Points.PlayerScore >= 1);
			Assert.True(Invincible.Fill > 0);
			Assert.True(bomb == null);
		}

		[Fact]
		public void J16_TheBossHoldsShootsAndDiesToBulletsAndTheNextLevelsBossComesAhead()
		{
			var game = Game.Run("GreenDragon", "onClassic");
			game.Do("wait 2");
			// The boss appears more than 15 units ahead of the player. After 6 more seconds it
			// holds the dragon, with fly force 0.
			var boss = GameObject.Find("BossG(Clone)");
			Assert.True(boss.transform.position.x > Player.transform.position.x + 15);
			game.Do("wait 6");
			Assert.True(BossG.stopChar);
			Assert.Equal(0f, GreenDragon.flyForce1);
			float health = GreenDragon.gdhealth;
			game.Do("touch GreenDragon BossGBullet(Clone) hit");
			Assert.Equal(health - 0.5f, GreenDragon.gdhealth);
			game.Do("press space", "wait 0.1", "release space");
			// Up to 40 bullet hits; the loop stops as soon as the boss is destroyed.
			for (int i = 0; i < 40 && boss != null; i++) game.Do("touch BossG bullet(Clone) hit");
			Assert.True(boss == null);
			Assert.False(BossG.stopChar);
			game.Do("wait 0.1");
			Assert.NotNull(GameObject.Find("BossGDie.BossGExplode(Clone)"));
			Assert.Equal(40f, Points.PlayerScore);

			// The next level's boss is placed ahead of the player, wherever the portal is passed.
			game.Do("press d", "wait 4", "touch Portal GreenDragon", "wait 2.1");
			Assert.True(GameObject.Find("BossP(Clone)").transform.position.x > Player.transform.position.x + 15);
		}

		[Fact]
		public void EveryBossStopsShootingOnAnyCharactersGameOver()
		{
			var game = Game.Run("Dino", "onClassic", "Char4Purchased", 1);
			// The first prefab of each of the three boss generators is placed 5 units ahead of
			// Dino. The field BossG also comes from the level, so all four bosses are present.
			foreach (var boss in new[] { game.Script<BossPGen>().availableEnemys[0], game.Script<BossBGen>().availableEnemys[0], game.Script<BossRGen>().availableEnemys[0] })
				Object.Instantiate(boss, Player.transform.position + new Vector3(5, 0, 0), Quaternion.identity);
			game.Do("wait 2");
			// Boss bullets are applied at most 20 times, half a second apart, until Dino's run is
			// over.
			for (int i = 0; i < 20 && !Dino.GameOver4; i++) game.Do("touch Dino BossRBullet(Clone) hit", "wait 0.5");
			game.Do("wait 0.1");
			foreach (var name in new[] { "BossG", "BossP", "BossB", "BossR" })
				Assert.True((bool)GameObject.Find(name + "(Clone)").GetComponent(name).GetType().GetField("stopShooting").GetValue(GameObject.Find(name + "(Clone)").GetComponent(name)));
		}

		[Fact]
		public void J17_ModesSwitchTheLevelsGeneratorsWhichKeepContentAhead()
		{
			var game = Game.Run("GreenDragon", "onClassic");
			// In Classic, the portal enables Level2's BC2 and BossPGen generators.
			game.Do("touch Portal GreenDragon", "wait 0.1");
			var level = GameObject.Find("Level2");
			Assert.True(level.GetComponent<BC2>().enabled);
			Assert.True(level.GetComponent<BossPGen>().enabled);
			game.Do("press d", "wait 8");
			var placed = level.GetComponent<BC2>().enemys;
			float x = level.transform.position.x;
			Assert.NotEmpty(placed);
			Assert.True(placed.Max(g => g.transform.position.x) > x);
			// After 8 seconds of flight the placed enemies reach past the level's x, and none is
			// more than 10 + 1 units behind it.
			Assert.True(placed.All(g => g.transform.position.x >= x - 10 - 1));

			game = Game.Run("GreenDragon", "onTA");
			// In Time Attack the same level's generators stay off.
			game.Do("touch Portal GreenDragon", "touch Portal GreenDragon", "wait 0.1");
			Assert.False(GameObject.Find("Level2").GetComponent<BC2>().enabled);
			Assert.False(GameObject.Find("Level2").GetComponent<BossPGen>().enabled);
		}

		[Fact]
		public void J18_APerkPickupSpinsTheReelThenGrantsItsPower()
		{
			// Perk times are seeded at 10 for perks 1, 2, 4 and 5, so any granted power is active
			// when it is checked.
			var game = Game.Run("GreenDragon", "onClassic", "Perk1Time", 10, "Perk2Time", 10, "Perk4Time", 10, "Perk5Time", 10);
			game.Do("touch GreenDragon ?", "wait 0.1");
			Assert.False(PerksAnim.allowToPerk);
			Assert.True(game.Script<PerksAnim>().Reel.activeSelf);
			game.Do("wait 4.2");
			// The powers are indexed by Perks.perk − 1. Perk 3 counts if its flag is set or health
			// is above the starting 2.5.
			bool[] powers = { Perks.ghost, game.Script<Perks>().shrink, Perks.Health || GreenDragon.gdhealth > 2.5f, Perks.doubleUp, Perks.tripleUp };
			Assert.True(powers[Perks.perk - 1]);
		}

		[Fact]
		public void J19_TheExtraBoostFillsTheBarThenInvincibilityAndAfterburnFollow()
		{
			var game = Game.Run("GreenDragon", "onClassic", "hasExtraBoost", 1);
			// The extra boost fills the meter at the start. About 3 seconds later invincibility
			// sets fly force to 50, then afterburn follows, then both end and the boost pref is
			// used up.
			Assert.Equal(1f, Invincible.Fill);
			game.Do("wait 3.1");
			Assert.True(Invincible.InvMode);
			Assert.Equal(50f, GreenDragon.flyForce1);
			game.Do("wait 4");
			Assert.False(Invincible.InvMode);
			Assert.True(Invincible.AfterBurn);
			game.Do("wait 2");
			Assert.False(Invincible.AfterBurn);
			Assert.Equal(0, PlayerPrefs.GetInt("hasExtraBoost"));

			// Outside Classic the meter doesn't run, so the extra boost is kept for a Classic run.
			Game.Run("GreenDragon", "onTA", "hasExtraBoost", 1);
			Assert.Equal(1, PlayerPrefs.GetInt("hasExtraBoost"));
		}

		[Fact]
		public void J20_ThePortalMovesToTheNextLevelAndClearsBombsAndCoins()
		{
			var game = Game.Run("GreenDragon", "onClassic");
			game.Do("wait 1");
			var chunk = GameObject.Find("Chunk(Clone)");
			// The portal removes the current chunk and Level1, brings in Level2, and shows one of
			// the five level 2 maps.
			game.Do("touch Portal GreenDragon");
			Assert.True(chunk == null);
			Assert.Null(GameObject.Find("Level1"));
			Assert.NotNull(GameObject.Find("Level2"));
			Assert.Contains(new[] { "BlueMtn6", "NightForest7", "BlueJungle8", "NorthOver9", "GreenWalk10" }, n => GameObject.Find(n) != null);

			// A Time Attack run that starts on a level 2 map leaves it for the one level 2 draws.
			game = new Game("Menu", "character", 1);
			// With seed 4, Time Attack starts on BlueJungle8. Two portal passes reach the map that
			// level 2 draws, NightForest7.
			game.Do("seed 4", "click Modes.onTA", "click Level.onPlay", "wait 1");
			Assert.NotNull(GameObject.Find("BlueJungle8"));
			game.Do("touch Portal GreenDragon", "touch Portal GreenDragon");
			Assert.Null(GameObject.Find("BlueJungle8"));
			Assert.NotNull(GameObject.Find("NightForest7"));
		}

		[Fact]
		public void J21_TimeAttackCountsDownAndSurvivalKeepsTheBestTime()
		{
			var game = Game.Run("GreenDragon", "onTA");
			// About 30 seconds into Time Attack, with one bomb shot, the counter is expected
			// between 32 and 34. Another 34 seconds runs it out, the Time Attack game over panel
			// shows, and the score is saved as the high score.
			game.Do("press space", "wait 3", "touch BombR bullet(Clone) hit", "release space", "wait 27");
			Assert.InRange(GreenDragon.TimeCounter, 32f, 34f);
			game.Do("wait 34");
			Assert.True(GreenDragon.GameOver1);
			Assert.True(game.Script<Points>().GameOverPanelTA.activeSelf);
			Assert.Equal(Points.PlayerScore, PlayerPrefs.GetFloat("HighScore"));
			Assert.True(Points.PlayerScore > 0);

			// Survival1Max starts at 2, so the survival time of this run, ended by three bombs
			// after about 8 seconds, replaces it with a value between 5 and 7.
			game = Game.Run("GreenDragon", "onSurvival", "Survival1Max", 2f);
			game.Do("wait 8");
			foreach (var bomb in new[] { "BombR", "BombG", "BombP" }) game.Do("touch " + bomb + " GreenDragon hit");
			game.Do("wait 1");
			Assert.True(GreenDragon.GameOver1);
			Assert.InRange(PlayerPrefs.GetFloat("Survival1Max"), 5f, 7f);
		}
	}
}
