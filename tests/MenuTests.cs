/*
 * Menu tests build a Game on the Menu scene with chosen starting PlayerPrefs. They click buttons
 * named as script and method, wait for frames, and check the labels, statics and saved prefs that
 * the menu scripts change. Each new Game gets its own temp prefs file, so a test that needs other
 * starting prefs builds another Game. A click on a hidden button doesn't run and prints a
 * "hidden:" line, which is what the refused purchases are checked against.
 */
using UnityEngine;
using Xunit;

namespace Tests
{
	public class MenuTests
	{
		[Fact]
		public void J1_TheSplashHidesOnTheFirstFrame()
		{
			// The splash hasn't finished before any frame runs; 0.02 seconds is enough for the
			// first frame to hide it.
			var game = new Game("Menu");
			Assert.False(SplashScreen.isFinished);
			game.Do("wait 0.02");
			Assert.True(SplashScreen.isFinished);
		}

		[Fact]
		public void J2_TheCarouselRedrawsAndOnlyOwnedCharactersAreChosen()
		{
			// The second character is owned, with 300 distance and level 2, so its info panel has
			// progress to show.
			var game = new Game("Menu", "character", 1, "Char2Purchased", 1, "TotalDistance2", 300f, "bbLevel", 2);
			var menu = game.Script<Menu1>();
			game.Do("wait 0.1", "click Menu1.onRight", "wait 0.1");
			Assert.Equal("Bobby", menu.cNameUI.text);
			Assert.Equal("1000", menu.priceUI.text);
			Assert.Equal("Lv.2", game.Script<CharacterInfo>().LevelIconUI.text);
			// Shows the second character's 300 distance against a 500 goal.
			Assert.Equal("300M / 500M", game.Script<CharacterInfo>().DistanceTravelledUI.text);
			game.Do("click Menu1.selectChar");
			Assert.Equal(2, PlayerPrefs.GetInt("character"));
			// One more step right shows the third character, which these prefs don't mark as
			// owned, so selecting it leaves the saved choice at 2.
			game.Do("click Menu1.onRight", "wait 0.1", "click Menu1.selectChar");
			Assert.Equal(2, PlayerPrefs.GetInt("character"));
			// Two steps left from the third character return to the first, Drago.
			game.Do("click Menu1.onLeft", "click Menu1.onLeft", "wait 0.1");
			Assert.Equal("Drago", menu.cNameUI.text);
		}

		[Fact]
		public void J3_BuyingDinoTakesItsPriceAndTooFewCoinsOrALockedOneBuyNothing()
		{
			var game = new Game("Menu", "TotalScore", 20000, "PlayerLevel", 3);
			// Three steps right from the first character reach Dino, the fourth. The 1 second wait
			// lets the carousel settle before the buy click.
			game.Do("wait 0.02", "click Menu1.onRight", "click Menu1.onRight", "click Menu1.onRight", "wait 1", "click Menu1.onBuyCharacter");
			// Dino's price takes all 20000 coins, leaving 0.
			Assert.Equal(0, PlayerPrefs.GetInt("TotalScore"));
			Assert.Equal(1, PlayerPrefs.GetInt("Char4Purchased"));

			game = new Game("Menu", "TotalScore", 100, "PlayerLevel", 3);
			game.Do("wait 0.02", "click Menu1.onRight", "click Menu1.onRight", "click Menu1.onRight", "wait 1", "click Menu1.onBuyCharacter");
			Assert.Equal(100, PlayerPrefs.GetInt("TotalScore"));
			Assert.Equal(0, PlayerPrefs.GetInt("Char4Purchased"));

			// PlayerLevel 0 hides the second character's buy button, so the click is refused and
			// the 30000 coins are untouched.
			game = new Game("Menu", "TotalScore", 30000, "PlayerLevel", 0);
			Assert.Contains("hidden: Menu1.onBuyCharacter", game.Do("click Menu1.onRight", "wait 0.1", "click Menu1.onBuyCharacter"));
			Assert.Equal(30000, PlayerPrefs.GetInt("TotalScore"));
		}

		[Fact]
		public void J4_ASkinOfTheShownCharacterIsSavedAndTintsIt()
		{
			var game = new Game("Menu", "character", 1);
			var skins = game.Script<GdSkinsMenu>();
			game.Do("wait 0.1");
			var before = skins.Body.color;
			// The Blue Bob skin button is clicked while Green Dragon is shown, and Char2Skin is
			// expected to stay 0.
			game.Do("click GdSkinsMenu.gdSkin2", "click BbSkinsMenu.bbSkin3");
			Assert.Equal(2, PlayerPrefs.GetInt("Char1Skin"));
			Assert.NotEqual(before, skins.Body.color);
			Assert.Equal(0, PlayerPrefs.GetInt("Char2Skin"));
		}

		[Fact]
		public void J5_AnUnlockedTierIsBoughtAndALockedOneIsNot()
		{
			var game = new Game("Menu", "character", 1, "TotalScore", 5000, "gdLevel", 3);
			// Three steps left on Menu2 reach the Upgrade1 shop. gdLevel 3 unlocks its first tier,
			// and the purchase takes 5000 − 4500 = 500 coins.
			game.Do("click Menu2.onLeft", "click Menu2.onLeft", "click Menu2.onLeft", "wait 0.1", "click Upgrade1.onBuy", "wait 0.1");
			Assert.Equal(1, PlayerPrefs.GetInt("currentArmor1"));
			Assert.Equal(4500, PlayerPrefs.GetInt("TotalScore"));
			Assert.Equal("Level 1", game.Script<Upgrade1>().currentX1UI.text);

			// With gdLevel 0 the first tier stays locked: the label names level 1 and neither the
			// armor nor the coins change.
			game = new Game("Menu", "character", 1, "TotalScore", 5000, "gdLevel", 0);
			game.Do("wait 0.1", "click Upgrade1.onBuy", "wait 0.1");
			Assert.Equal("Unlocked at Lv. 1", game.Script<Upgrade1>().levelNeededUI.text);
			Assert.Equal(0, PlayerPrefs.GetInt("currentArmor1"));
			Assert.Equal(5000, PlayerPrefs.GetInt("TotalScore"));

			// Dino's shop shows the speed that the carousel shows for Dino's wings.
			game = new Game("Menu", "character", 4, "Char4Purchased", 1);
			game.Do("wait 0.1");
			Assert.Equal(game.Script<Menu1>().speedBar.fillAmount, game.Script<Upgrade4>().speedBar.fillAmount);
		}

		[Fact]
		public void BlueBobsShopShowsTheRedBuyButtonBelowTheTopTier()
		{
			// The four steps left are expected to reach the top tier, where the buy button is
			// hidden. One step back right shows the level 1 tier with the red buy button while
			// TotalScore is 0.
			var game = new Game("Menu", "character", 2, "Char2Purchased", 1, "TotalScore", 0, "bbLevel", 0);
			var shop = game.Script<Upgrade2>();
			game.Do("click Menu2.onLeft", "click Menu2.onLeft", "click Menu2.onLeft", "click Menu2.onLeft", "wait 0.1");
			Assert.False(shop.buyButton.activeSelf);
			game.Do("click Menu2.onRight", "wait 0.1");
			Assert.True(shop.buyRed.activeSelf);
			Assert.True(shop.buyButton.activeSelf);
			Assert.Equal("Level 1", shop.UpgradeToLevelUI.text);
		}

		[Fact]
		public void J6_APerkLevelIsBoughtForCoins()
		{
			var game = new Game("Menu", "character", 1, "TotalScore", 1500);
			// 1500 coins buy one level of the first perk for 1000, which sets its time to 20. With
			// 500 left, the second perk stays at level 0.
			game.Do("wait 0.1", "click PerkUpgrade.onPerk1", "click PerkUpgrade.onPerk2");
			Assert.Equal(1, PlayerPrefs.GetInt("Perk1Level"));
			Assert.Equal(20, PerkUpgrade.Perk1Time);
			Assert.Equal(20, PlayerPrefs.GetInt("Perk1Time"));
			Assert.Equal(500, PlayerPrefs.GetInt("TotalScore"));
			Assert.Equal(0, PlayerPrefs.GetInt("Perk2Level"));
			var panel = game.Script<PerkUpgrade>().pt;
			game.Do("click PerkUpgrade.onPerkUpgrade");
			Assert.False(panel.activeSelf);
		}

		[Fact]
		public void J7_ModesAreSavedAndWatchedAdsPayTheirRewards()
		{
			var game = new Game("Menu", "character", 1, "TotalScore", 100);
			// Time Attack is saved as Mode 2.
			game.Do("wait 0.1", "click Modes.onTA");
			Assert.Equal(2, PlayerPrefs.GetInt("Mode"));
			// After the two ads, hasExtraBoost is 1, hasExtraFP is still 0, and 250 coins have
			// been added: 100 + 250 = 350.
			game.Do("click Modes.onClassic", "click Modes.ShowAd", "click Modes.ShowAdMenu");
			Assert.Equal(1, PlayerPrefs.GetInt("hasExtraBoost"));
			Assert.Equal(0, PlayerPrefs.GetInt("hasExtraFP"));
			Assert.Equal(350, PlayerPrefs.GetInt("TotalScore"));
		}

		[Fact]
		public void J8_TheCameraSlidesToTheChosenStopPanelsSwapAndADraggedPanelPullsAnother()
		{
			var game = new Game("Menu", "character", 1);
			var camera = GameObject.FindWithTag("MainCamera").transform;
			// After 3 seconds the camera rests between −36.5 and −35 on x. The Upgrade button then
			// slides it toward 0, so 0.2 seconds later it is partway there and 3 seconds later it
			// has arrived.
			game.Do("wait 3");
			Assert.InRange(camera.position.x, -36.5f, -35f);
			game.Do("click MenuControls.Upgrade", "wait 0.2");
			Assert.InRange(camera.position.x, -35f, -1f);
			game.Do("wait 3");
			Assert.InRange(camera.position.x, -1f, 0f);
			game.Do("click Menu3.onColors");
			Assert.False(game.Script<Menu3>().StatList.activeSelf);
			Assert.True(game.Script<Menu3>().SkinList.activeSelf);

			// Dragging Start by 5 pulls CharacterSelect to x = 5. Dragging CharacterSelect by −10
			// pulls Start to x = −5.
			game.Do("drag Start 5");
			Assert.Equal(5f, GameObject.Find("CharacterSelect").transform.position.x);
			game.Do("wait 0.1", "drag CharacterSelect -10");
			Assert.Equal(-5f, GameObject.Find("Start").transform.position.x);
		}

		[Fact]
		public void J9_MusicMutesAndASongFollowsAnotherWhenItEnds()
		{
			var game = new Game("Menu", "character", 1);
			var music = game.Script<MenuMusic>();
			// Muting saves a volume of 0 and silences the song. Unmuting saves 0.9.
			game.Do("wait 0.1", "click MenuMusic.DisableMusic");
			Assert.Equal(0f, PlayerPrefs.GetFloat("MenuMusicVol"));
			Assert.Equal(0f, music.AudioSong1.volume);
			game.Do("click MenuMusic.EnableMusic");
			Assert.Equal(0.9f, PlayerPrefs.GetFloat("MenuMusicVol"));
			int first = music.Song;
			// After 2.1 seconds the song index is expected to have changed, with the next song
			// following the one that ended.
			game.Do("wait 2.1");
			Assert.NotEqual(first, music.Song);
		}

		[Fact]
		public void J10_PlaySavesTheChosenStatsAndOpensDesert1()
		{
			var game = new Game("Menu", "MaxDistance1", 120f);
			// A plain wait prints nothing on the menu.
			Assert.Equal("", game.Do("wait 0.1"));
			Assert.Equal("120M", game.Script<Level>().maxDistance1UI.text);
			// No character is saved in these prefs, and the run still opens with GreenDragon and
			// without BlueBob. Play saves the starting stats checked below.
			var output = game.Do("click Menu1.selectChar", "click Modes.onClassic", "click Level.onPlay", "wait 1");
			Assert.Contains("scene: Desert1", output);
			Assert.Equal(2.5f, PlayerPrefs.GetFloat("health1Stat0"));
			Assert.Equal(3.8f, PlayerPrefs.GetFloat("ClassicFlyForce"));
			Assert.Equal(7f, PlayerPrefs.GetFloat("TAFlyForce"));
			Assert.NotNull(GameObject.Find("GreenDragon"));
			Assert.Null(GameObject.Find("BlueBob"));
		}
	}
}
