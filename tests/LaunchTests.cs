/// <summary>
/// Launches the game twice on one data folder: the first run is logged as a first run with 50
/// stars, then a stored VER of 1 makes the next launch add a 400-star bonus.
/// </summary>
public class LaunchTests
{
	[Fact]
	public void FirstRunThenNewVersionBonus()
	{
		var game = new Game();
		game.Run("wait 1\n");
		Assert.Equal(1, game.Count("analytics: FIRST_RUN: 2"));
		Assert.Equal(1, game.Count("log: FIRST_RUN True NEW_VERSION False"));
		Assert.Equal("50", game.Pref("STARS"));

		game.SetPref("VER", "1");
		game.Run("wait 1\n");
		Assert.Equal(1, game.Count("log: FIRST_RUN False NEW_VERSION True"));
		Assert.Contains("dialog: FREE BONUS FOR YOU! | You get 400 stars more", game.Out);
		Assert.Equal(0, game.Count("analytics: FIRST_RUN: 2"));
		Assert.Equal("450", game.Pref("STARS"));
	}
}
