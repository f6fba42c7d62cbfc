using UnityEngine;
using Xunit;

namespace Tests
{
	public class MenuTests
	{
		[Fact]
		public void J3_BuyingDinoTakesItsPriceAndTooFewCoinsBuyNothing()
		{
			var game = new Game("Menu", "TotalScore", 20000, "PlayerLevel", 3);
			game.Do("wait 0.02", "click Menu1.onRight", "click Menu1.onRight", "click Menu1.onRight", "wait 1", "click Menu1.onBuyCharacter");
			Assert.Equal(0, PlayerPrefs.GetInt("TotalScore"));
			Assert.Equal(1, PlayerPrefs.GetInt("Char4Purchased"));

			game = new Game("Menu", "TotalScore", 100, "PlayerLevel", 3);
			game.Do("wait 0.02", "click Menu1.onRight", "click Menu1.onRight", "click Menu1.onRight", "wait 1", "click Menu1.onBuyCharacter");
			Assert.Equal(100, PlayerPrefs.GetInt("TotalScore"));
			Assert.Equal(0, PlayerPrefs.GetInt("Char4Purchased"));
		}
	}
}
