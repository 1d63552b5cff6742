// Edit mode's overlay (sound, add to Gallery 3D), the promo icon, ads, the camera.
public class OverlayTests
{
	/// <summary>
	/// The log line expected each time the background music starts playing.
	/// </summary>
	const string Music = "audio: play Audio/rezoner-anitroubles-animinimals";
	/// <summary>
	/// A horizontal drag followed by a short wait; on a brush page this paints a stroke instead of
	/// turning the camera.
	/// </summary>
	const string Paint = "drag 350 420 420 420\nwait 0.2\n";

	// The colours of the one picture saved in Gallery 3D.
	static HashSet<uint> Saved(Game game)
	{
		// Single throws unless the Gallery3D folder holds exactly one png, so each test calling
		// this must have saved exactly one cake.
		var image = Game.Image(Directory.GetFiles(Path.Combine(game.Data, "Gallery3D"), "*.png").Single());
		var colours = new HashSet<uint>();
		// Walks the pixels row by row; on a 4-pixel-wide image, i = 5 gives x = 1, y = 1.
		for (int i = 0; i < image.Width * image.Height; i++) colours.Add(Game.Pixel(image, i % image.Width, i / image.Width));
		return colours;
	}

	[Fact]
	public void SoundIconPausesMusicAcrossLaunches()
	{
		var game = new Game();
		// The star count covers the icon's middle; (628,115) is its top.
		string toggle = Game.Edit + "shot a.png\ntap 628 150\nwait 0.2\nshot b.png\n";
		uint on = Game.Art("GUI/soundOnButtonTexture"), off = Game.Art("GUI/soundOffButtonTexture");
		// In the first launch the music plays once, and the tap pauses it and stores OFF.
		game.Run(toggle);
		Assert.Equal(1, game.Count(Music));
		Assert.Equal(1, game.Count("audio: pause Audio/rezoner-anitroubles-animinimals"));
		Assert.Equal("OFF", game.Pref("back_sound"));
		Assert.Equal(on, game.Pixel("a.png", 628, 115));
		Assert.Equal(off, game.Pixel("b.png", 628, 115));

		// The same Game keeps its preferences, so the second launch opens with the off icon, and
		// the music plays only after the click sound.
		game.Run(toggle);
		Assert.Equal(off, game.Pixel("a.png", 628, 115));
		Assert.Equal(1, game.Count(Music));
		Assert.True(game.Out.IndexOf(Music) > game.Out.IndexOf("audio: play Audio/click"));
		Assert.Equal("ON", game.Pref("back_sound"));
		Assert.Equal(on, game.Pixel("b.png", 628, 115));
	}

	[Fact]
	public void AddToGallery3DAsksThenSavesWithToast()
	{
		var game = new Game();
		// The first dialog is refused, so a.png must still show the active button; Game.Save then
		// brings the dialog up a second time.
		game.Run(Game.Edit + "tap 384 869\nanswer no\nwait 0.2\nshot a.png\n" + Game.Save + "shot b.png\n");
		Assert.Equal(2, game.Count("dialog: Add to Gallery 3D | Would you like to add your cake to the gallery? | Add | Cancel"));
		Assert.Equal(Game.Art("GUI/gallery3DButtonTexture"), game.Pixel("a.png", 384, 869));
		Assert.Equal(1, game.Count("toast: Your cake has been added to the Gallery 3D"));
		Assert.Equal(1, game.Count("analytics: Edit  Share  Press Save \"Add To Gallery 3D\""));
		Assert.Equal(Game.Art("GUI/gallery3DinactiveButtonTexture"), game.Pixel("b.png", 384, 869));
		string text = Directory.GetFiles(Path.Combine(game.Data, "Gallery3D"), "*.txt").Single();
		Assert.Equal("0 0 2 1 0 2 0 0", File.ReadAllText(text));
		// A single colour of 0 means nothing was painted on the saved picture.
		Assert.Equal(new HashSet<uint> { 0 }, Saved(game));
	}

	[Fact]
	public void PromoIconOpensItsStorePage()
	{
		var game = new Game();
		// The wait gives the promo icon time to appear before the screenshot and the tap at the
		// same point.
		game.Run("wait 3\nshot a.png\ntap 92 786\n");
		string[] icons = { "cookie", "burgerIco", "donut", "pancake" };
		string[] links = { "com.seltelio.cookie", "com.dordavik.superburgergame", "com.seltelio.donut", "com.seltelio.pancake" };
		uint shown = game.Pixel("a.png", 92, 786);
		// Finds which promo art matches the shown pixel; FindIndex gives -1 when none does, which
		// the next line rejects.
		int i = Array.FindIndex(icons, icon => Game.Art("PromoIcons/" + icon) == shown);
		Assert.True(i >= 0);
		Assert.Equal(1, game.Count("url: market://details?id=" + links[i]));
		// No other store link may be opened.
		Assert.Equal(1, game.Out.Split('\n').Count(l => l.StartsWith("url: ")));
	}

	[Fact]
	public void InterstitialAfterFifthThenEachTenthClick()
	{
		var game = new Game();
		// Taps on the glaze already chosen: each is one counted click.
		game.Run(Game.Edit + Game.NextPage + string.Concat(Enumerable.Repeat("tap 148 790\n", 25)));
		string seen = string.Concat(game.Out.Split('\n').Select(l =>
			l == "audio: play Audio/click" ? "c" : l == "ad: interstitial shown" ? "S" : l == "ad: interstitial loaded" ? "L" : ""));
		string tens = new string('c', 10);
		// The ad is shown after click 5, loaded again after click 15 and shown after click 25.
		Assert.Equal("Lccccc" + "S" + tens + "L" + tens + "S", seen);
	}

	[Fact]
	public void CameraGoesToModelAndTurnsUnlessPainting()
	{
		var game = new Game();
		game.Run("shot a.png\n" + Game.Edit + "shot b.png\ndrag 300 400 500 400\nshot c.png\n" + Game.Pages(8) + Paint + "shot d.png\n" + Game.Pages(8, Game.Back) + Game.Save);
		// The camera lines come from the screenshots a to d, in that order.
		var cameras = game.Out.Split('\n').Where(l => l.StartsWith("scene: camera ")).ToList();
		Assert.Equal("scene: camera position=(0.00, 2.50, -7.00) rotation=(15.00, 0.00, 0.00)", cameras[0]);
		Assert.Equal("scene: camera position=(0.00, 3.42, -4.31) rotation=(38.43, 0.00, 0.00)", cameras[1]);
		// The drag on a page that is not a brush page turns the camera by 100 degrees around the
		// model.
		Assert.Equal("scene: camera position=(-4.24, 3.42, 0.75) rotation=(38.43, 100.00, 0.00)", cameras[2]);
		// The painting drag leaves the camera where it was.
		Assert.Equal(cameras[2], cameras[3]);
		Assert.Contains(Game.Art("Brushes/basic_0"), Saved(game));
	}
}
