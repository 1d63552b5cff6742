// The screens before edit mode, the model pages, the main menu.
public class ScreenTests
{
	const string EditCamera = "position=(0.00, 3.42, -4.31) rotation=(38.43, 0.00, 0.00)";
	const string MenuCamera = "position=(0.00, 2.50, -7.00) rotation=(15.00, 0.00, 0.00)";

	static string Entry(Game game)
	{
		return File.ReadAllText(Assert.Single(Directory.GetFiles(Path.Combine(game.Data, "Gallery3D"), "*.txt")));
	}

	[Fact]
	public void ModelScreenToColourScreenToEditMode()
	{
		var game = new Game();
		// Model screen: a swipe pages nothing yet; full; on to the colour screen, where the model
		// buttons are gone; back to the model screen: tire; then colour screen and edit mode, where a
		// swipe turns the drawer page.
		game.Run("wait 1\n" + Game.NextPage + "tap 446 906\nwait 1\ntap 726 906\nwait 1\ntap 322 906\nwait 1\nshot a.png\n"
			+ "tap 42 906\nwait 1\ntap 322 906\nwait 1\nshot b.png\ntap 726 906\nwait 1\ntap 726 906\nwait 3\n" + Game.NextPage + "shot c.png\n");
		Assert.Contains("mesh=donut_full _MainTex=Glaze/FULL_0 _InsideTex=Cake/FULL_0 ", game.Shot(0));
		Assert.Contains("mesh=donut_tire _MainTex=Glaze/TIRE_0 _InsideTex=Cake/TIRE_0 ", game.Shot(1));
		Assert.StartsWith(MenuCamera, game.Shot(1));
		Assert.StartsWith(EditCamera, game.Shot(2));
		Assert.Contains(" mesh=donut_tire ", game.Scene("donutModel"));
		Assert.EndsWith(" _DecalTex2=paint", game.Scene("donutModel"));
		Assert.Equal(1, game.Count("analytics: View: Glaze"));
	}

	[Fact]
	public void ModelPageSwitchesShapeKeepingColoursAndTheGalleryFollows()
	{
		var game = new Game();
		// Full model, glaze 2 (page 1), cake colour 3 (page 2), back to page 0: full again (no change),
		// tire, full while the tire slides in (ignored), tire again (no change); then add to Gallery 3D.
		game.Run(Game.Edit + Game.NextPage + "tap 462 790\nwait 1\n" + Game.NextPage + "tap 501 774\nwait 1\n" + Game.Back + Game.Back
			+ "tap 482 872\nwait 1\ntap 286 872\ntap 482 872\nwait 1\ntap 286 872\nwait 1\nshot a.png\n" + Game.Save);
		Assert.Equal(1, game.Count("analytics: Edit  Model  Set Tire"));
		Assert.Equal(0, game.Count("analytics: Edit  Model  Set Full"));
		Assert.Contains(" mesh=donut_tire _MainTex=Glaze/TIRE_2 _InsideTex=Cake/TIRE_3 ", game.Scene("donutModel"));
		Assert.Contains(" _DecalTex=model_shadow_1", game.Scene("plate"));
		Assert.Equal("2 3 2 1 0 1 0 0", Entry(game));
	}

	[Fact]
	public void FrostingPageSwapsTheFrosting()
	{
		var game = new Game();
		// Page 5: cell 2, cell 3 while it swaps (ignored), cell 2 again (no change).
		game.Run(Game.Edit + Game.Pages(5) + "tap 457 788\ntap 614 788\nwait 1\ntap 457 788\nwait 1\nshot a.png\n");
		Assert.Equal(1, game.Count("analytics: Edit  Frostings  Set Frostings Color: 2"));
		Assert.Equal(0, game.Count("analytics: Edit  Frostings  Set Frostings Color: 3"));
		Assert.Contains(" mesh=zigzag _MainTex=Zigzag/2", game.Scene("zigzag"));
	}

	[Fact]
	public void ToppingsOfBothSetsShowOneEach()
	{
		var game = new Game();
		// Page 6: topping 2; page 7: topping 5, then 3; page 6: cell 0 (none).
		game.Run(Game.Edit + Game.Pages(6) + "tap 459 794\nwait 0.6\n" + Game.NextPage + "tap 289 924\nwait 0.6\nshot a.png\n"
			+ "tap 589 784\nwait 0.6\nshot b.png\n" + Game.Back + "tap 139 794\nwait 0.6\nshot c.png\n");
		string[] shots = { game.Shot(0), game.Shot(1), game.Shot(2) };
		Assert.Contains("scene: topping1_2 ", shots[0]);
		Assert.Contains("scene: topping2_5 ", shots[0]);
		Assert.Contains("scene: topping1_2 ", shots[1]);
		Assert.Contains("scene: topping2_3 ", shots[1]);
		Assert.DoesNotContain("topping2_5", shots[1]);
		Assert.DoesNotContain("topping1_", shots[2]);
		Assert.Contains("scene: topping2_3 ", shots[2]);
		foreach (string shot in shots) Assert.Equal(shot == shots[2] ? 1 : 2, shot.Split("scene: topping").Length - 1);
	}

	[Fact]
	public void MainMenuFromEditAndGalleryThenNewCakeFromDefaults()
	{
		var game = new Game();
		// A cake (full, frosting 2, topping 1) saved from edit mode, then glaze 2; main menu: "no" stays, "yes" leaves.
		string script = Game.Edit + Game.Pages(5) + "tap 457 788\nwait 1\n" + Game.NextPage + "tap 299 794\nwait 0.6\n"
			+ Game.Pages(6, Game.Back) + Game.Save + Game.NextPage + "tap 462 790\nwait 1\ntap 50 150\nanswer no\nwait 0.5\nshot a.png\n"
			+ "tap 50 150\nanswer yes\nwait 1\nshot b.png\n"
			// Gallery: the saved cake; options, main menu; new cake, the tire it already is, then on to edit
			// mode with nothing to save and the glaze previews back to glaze 0, each behind its own shape's button.
			+ "tap 468 576\nwait 3\nshot c.png\ntap 50 150\nwait 0.5\ntap 50 240\nwait 1\nshot d.png\n"
			+ "tap 300 576\nwait 1\ntap 322 906\nwait 1\ntap 726 906\nwait 1\ntap 726 906\nwait 3\ntap 384 869\nwait 0.5\nshot e.png\n";
		game.Run(script);
		Assert.Equal("0 0 2 1 2 2 1 0", Entry(game));
		Assert.Equal(2, game.Count("dialog: Back to the main menu | Are you sure? | Leave | Cancel"));
		Assert.StartsWith(EditCamera, game.Shot(0));
		Assert.Contains("scene: topping1_1 ", game.Shot(0));
		Assert.Equal(1, game.Count("analytics: View: Gallery"));
		Assert.Contains(" mesh=donut_full ", game.Shot(2));
		Assert.Contains(" _MainTex=Zigzag/2", game.Shot(2));
		Assert.Contains("scene: topping1_1 ", game.Shot(2));
		foreach (int n in new[] { 1, 3, 4 })
		{
			string shot = game.Shot(n);
			Assert.StartsWith(n == 4 ? EditCamera : MenuCamera, shot);
			Assert.Contains(" mesh=donut_tire _MainTex=Glaze/TIRE_0 _InsideTex=Cake/TIRE_0 _DecalTex=CLEAR _DecalTex2=paint", shot);
			Assert.Contains(" _MainTex=Zigzag/0", shot);
			Assert.DoesNotContain("topping", shot);
		}
		Assert.Equal(Game.Art("GlazeIcon/TIRE_0"), game.Pixel("e.png", 170, 760));
		Assert.Equal(Game.Art("GlazeIcon/FULL_0"), game.Pixel("e.png", 600, 760));
		// The new cake has nothing changed: "add to Gallery 3D" is not offered.
		Assert.Equal(1, game.Count("dialog: Add to Gallery 3D | Would you like to add your cake to the gallery? | Add | Cancel"));
	}
}
