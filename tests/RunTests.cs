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
			var game = Game.Run("RedDragon", "onClassic", "Char3Purchased", 1);
			Assert.Equal("RedDragon", Player.name);
			Assert.Null(GameObject.Find("GreenDragon"));
			var body = Player.GetComponent<Rigidbody2D>();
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
			var game = Game.Run("GreenDragon", "onClassic", "TotalDistance1", 99.9f);
			game.Do("press d", "wait 2");
			Assert.Equal(1, PlayerPrefs.GetInt("gdLevel"));
			Assert.Equal(100, Points.Score);
		}

		[Fact]
		public void BlueBobsLevelUpPaysItsBonusToo()
		{
			var game = Game.Run("BlueBob", "onClassic", "TotalDistance2", 99.9f);
			game.Do("press d", "wait 2");
			Assert.Equal(1, PlayerPrefs.GetInt("bbLevel"));
			Assert.Equal(100, Points.Score);
		}

		[Fact]
		public void J13_BulletsFlyAheadAtTheFireRateAndGoPast15Units()
		{
			var game = Game.Run("GreenDragon", "onClassic");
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
			game.Do("touch GreenDragon BombG hit");
			Assert.Equal(health - 1, GreenDragon.gdhealth);
			var bomb = game.Script<BombR>().gameObject;
			game.Do("touch BombR bullet(Clone) hit", "wait 0.2");
			Assert.True(Points.PlayerScore >= 1);
			Assert.True(Invincible.Fill > 0);
			Assert.True(bomb == null);
		}
	}
}
