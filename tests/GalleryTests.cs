// Gallery 3D: saved creations browsed, deleted and kept across launches; the gallery's options.
public class GalleryTests
{
	// From edit mode to the main menu, then into the gallery.
	const string OpenGallery = Game.Edit + "tap 50 150\nanswer yes\nwait 1.5\ntap 468 576\nwait 3\n";

	// A creation (full model): glaze cell, plate colour cell, frosting cell, topping cell; then saved.
	static string Creation(int glaze, int plate, int frosting, int topping)
	{
		return Game.Edit + Game.NextPage + $"tap {148 + 157 * glaze} 790\nwait 1\n" + Game.Pages(3) + $"tap {126 + 125 * plate} 774\nwait 1\n"
			+ Game.NextPage + $"tap {143 + 157 * frosting} 788\nwait 1\n" + Game.NextPage + $"tap {139 + 160 * topping} 794\nwait 1\n"
			+ Game.Pages(6, Game.Back) + Game.Save;
	}

	// The scene line of an object in the n-th shot of the last run.
	static string Shot(Game game, int n, string name)
	{
		return game.Shot(n).Split('\n').First(l => l.StartsWith("scene: " + name + " "));
	}

	static void NextSecond()
	{
		Thread.Sleep(1050 - DateTime.Now.Millisecond);
	}

	[Fact]
	public void BrowseDeleteAndKeepAcrossLaunches()
	{
		var game = new Game();
		game.Run(Creation(1, 2, 1, 1));
		Assert.Equal(1, game.Count("toast: Your cake has been added to the Gallery 3D"));
		NextSecond();
		game.Run(Creation(2, 4, 2, 2));
		Assert.Equal(1, game.Count("analytics: Edit  Glaze  Set Full Color: 3"));
		Assert.Equal(1, game.Count("analytics: Edit  Plate Color  Set Plate Color: 5"));
		Assert.Equal(1, game.Count("analytics: Edit  Frostings  Set Frostings Color: 2"));
		string folder = Path.Combine(game.Data, "Gallery3D");
		string[] names = Directory.GetFiles(folder, "*.txt").OrderBy(File.GetLastWriteTimeUtc).Select(Path.GetFileNameWithoutExtension).ToArray();
		Assert.Equal(2, names.Length);

		game.Run(OpenGallery + "shot a.png\ntap 708 904\nwait 1.5\nshot b.png\ntap 60 904\nwait 1.5\nshot c.png\ntap 384 890\nanswer yes\nwait 0.5\ntap 384 890\nanswer yes\nwait 1.5\nshot d.png\n");
		Assert.Equal(1, game.Count("analytics: View: Gallery"));
		foreach (int n in new[] { 0, 2 })
		{
			Assert.Contains(" mesh=donut_full _MainTex=Glaze/FULL_1 _InsideTex=Cake/FULL_0 _DecalTex=CLEAR _DecalTex2=" + names[0], Shot(game, n, "donutModel"));
			Assert.Contains("_MainTex=Zigzag/1", Shot(game, n, "zigzag"));
			Assert.Contains(" _MainTex=Plates/color_3 ", Shot(game, n, "plate"));
			Assert.StartsWith("scene: topping1_1 ", Shot(game, n, "topping1_1"));
		}
		Assert.Contains(" _MainTex=Glaze/FULL_2 _InsideTex=Cake/FULL_0 _DecalTex=CLEAR _DecalTex2=" + names[1], Shot(game, 1, "donutModel"));
		Assert.Contains("_MainTex=Zigzag/2", Shot(game, 1, "zigzag"));
		Assert.Contains(" _MainTex=Plates/color_5 ", Shot(game, 1, "plate"));
		Assert.StartsWith("scene: topping1_2 ", Shot(game, 1, "topping1_2"));
		Assert.DoesNotContain("topping1_1 ", game.Out.Split("scene: camera ")[2]);
		// The first is deleted (a second delete while it slides back deletes nothing): the second is shown with its own plate colour.
		Assert.Equal(2, game.Count("dialog: Delete from Gallery 3D | Are you sure you want to delete your cake from the gallery? | Delete | Cancel"));
		Assert.Contains(" _MainTex=Glaze/FULL_2 _InsideTex=Cake/FULL_0 _DecalTex=CLEAR _DecalTex2=" + names[1], Shot(game, 3, "donutModel"));
		Assert.Contains(" _MainTex=Plates/color_5 ", Shot(game, 3, "plate"));
		Assert.Equal(new[] { names[1] + ".png", names[1] + ".txt" }, Directory.GetFiles(folder).Select(Path.GetFileName).Order());

		// After a restart the one left opens; deleting it leads to the main menu; the gallery is then blank.
		game.Run(OpenGallery + "shot a.png\ntap 384 890\nanswer yes\nwait 1.5\ntap 468 576\nwait 3\nshot b.png\n");
		Assert.Contains("_DecalTex2=" + names[1], Shot(game, 0, "donutModel"));
		Assert.Contains(" _MainTex=Plates/color_5 ", Shot(game, 0, "plate"));
		Assert.Equal(2, game.Count("analytics: View: Gallery"));
		Assert.Empty(Directory.GetFiles(folder));
		Assert.Contains(" _MainTex=Glaze/TIRE_0 _InsideTex=Cake/TIRE_0 _DecalTex=CLEAR _DecalTex2=CLEAR", Shot(game, 1, "donutModel"));
		Assert.Contains("_MainTex=Zigzag/0", Shot(game, 1, "zigzag"));
		Assert.Contains("_MainTex=Plates/color_1 _DecalTex=model_shadow_1", Shot(game, 1, "plate"));
	}

	[Fact]
	public void OptionsToggleSoundAndLeaveForMainMenu()
	{
		var game = new Game();
		game.Run(OpenGallery + "tap 50 150\nwait 0.2\nshot a.png\ntap 50 330\nwait 0.2\nshot b.png\ntap 50 330\nwait 0.2\ntap 50 240\nwait 1.5\ntap 468 576\nwait 1\n");
		Assert.Equal(Game.Art("GUI/soundOnButtonTexture"), game.Pixel("a.png", 50, 330));
		Assert.Equal(Game.Art("GUI/soundOffButtonTexture"), game.Pixel("b.png", 50, 330));
		Assert.Equal(1, game.Count("audio: pause Audio/rezoner-anitroubles-animinimals"));
		Assert.Equal(2, game.Count("audio: play Audio/rezoner-anitroubles-animinimals"));
		Assert.Equal("ON", game.Pref("back_sound"));
		Assert.Equal(2, game.Count("analytics: View: Gallery"));
	}
}
