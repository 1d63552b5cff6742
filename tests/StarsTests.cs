// Unlocking with stars, and the timed star bonus.
public class StarsTests
{
	// Glaze page (page 1), cell c of 8, 4 a row. Prices { 0, 0, 0, 0, 20, 20, 30, 30 }.
	static string Glaze(int c)
	{
		return "tap " + (148 + 157 * (c % 4)) + " " + (790 + 147 * (c / 4)) + "\nwait 1\n";
	}

	const string TooFew = "dialog: NOT ENOUGH STARS | You need 20 stars to unlock this item. | OK | ";

	[Fact]
	public void UnlockPaysAndStaysOpenAfterRestartTooFewOpensNothing()
	{
		var game = new Game();
		// 50 stars: cell 4 (20) leaves 30, cell 6 (30, all that is left) leaves 0, cell 5 (20) is too dear.
		// Then a tap on the opened cell 4 selects it.
		game.Run(Game.Edit + Game.Pages(1) + Glaze(4) + Glaze(6) + Glaze(5) + Glaze(4) + "shot a.png\n");
		Assert.Equal(1, game.Count("analytics: Unlock GLAZE_COLOR: 4"));
		Assert.Equal(1, game.Count("analytics: Unlock GLAZE_COLOR: 6"));
		Assert.Equal(0, game.Count("analytics: Unlock GLAZE_COLOR: 5"));
		Assert.Equal(1, game.Count(TooFew));
		Assert.Equal("0", game.Pref("STARS"));
		Assert.Equal("1", game.Pref("GLAZE_COLOR_4"));
		Assert.Equal("1", game.Pref("GLAZE_COLOR_6"));
		Assert.Null(game.Pref("GLAZE_COLOR_5"));
		Assert.Contains(" _MainTex=Glaze/FULL_4 ", game.Scene("donutModel"));

		// After a restart cell 6 is open (selected at once, nothing paid) and cell 5 still locked.
		game.Run(Game.Edit + Game.Pages(1) + Glaze(6) + Glaze(5) + "shot b.png\n");
		Assert.DoesNotContain("analytics: Unlock", game.Out);
		Assert.Equal(1, game.Count(TooFew));
		Assert.Equal("0", game.Pref("STARS"));
		Assert.Null(game.Pref("GLAZE_COLOR_5"));
		Assert.Contains(" _MainTex=Glaze/FULL_6 ", game.Scene("donutModel"));
	}

	[Fact]
	public void BonusCollectedWhenDueThenTimerStartsAgain()
	{
		var game = new Game();
		// Not yet due: a first launch starts the wait and the bonus row's tap adds nothing.
		game.Run("wait 1\ntap 643 844\nwait 1\n");
		long due = long.Parse(game.Pref("BONUS_TIME"));
		Assert.InRange(new DateTime(due) - DateTime.Now, TimeSpan.FromMinutes(1), TimeSpan.FromHours(1));
		Assert.Equal("50", game.Pref("STARS"));

		// Due (a time in the past): one tap adds TARGET_BONUS (20) and the next wait starts; a second tap adds nothing.
		game.SetPref("BONUS_TIME", DateTime.Now.AddMinutes(-1).Ticks.ToString());
		game.Run("wait 1\ntap 643 844\nwait 1\ntap 643 844\nwait 1\n");
		Assert.Equal(1, game.Count("analytics: Bonus: 20"));
		Assert.Equal("70", game.Pref("STARS"));
		Assert.InRange(new DateTime(long.Parse(game.Pref("BONUS_TIME"))) - DateTime.Now, TimeSpan.FromMinutes(1), TimeSpan.FromHours(1));
	}
}
