// The drawer's pages in edit mode: paging, glaze, cake colour, plate shape, plate colour; the older plate screen.
public class MenuTests
{

	[Fact]
	public void DrawerPagesBySwipe()
	{
		var game = new Game();
		// Right at page 0 stays; left to glaze; a short swipe stays (the tap lands on a glaze cell); right to model.
		game.Run(Game.Edit + Game.Back + Game.NextPage + "drag 400 900 350 900\nwait 0.6\ntap 462 790\nwait 1\n" + Game.Back);
		Assert.Equal(1, game.Count("analytics: View: Glaze"));
		Assert.Equal(1, game.Count("analytics: Edit  Glaze  Set Full Color: 3"));
		Assert.Equal(1, game.Count("analytics: View: Model"));
		Assert.True(game.Out.IndexOf("View: Model") > game.Out.IndexOf("Set Full Color"));
	}

	[Fact]
	public void GlazeCellSetsGlazeOnce()
	{
		var game = new Game();
		game.Run(Game.Edit + Game.NextPage + "tap 462 790\nwait 1\ntap 462 790\nwait 1\nshot a.png\n");
		Assert.Equal(1, game.Count("analytics: Edit  Glaze  Set Full Color: 3"));
		Assert.Contains(" _MainTex=Glaze/FULL_2 ", game.Scene("donutModel"));
	}

	[Fact]
	public void CakeColourCellSetsInsideOnce()
	{
		var game = new Game();
		game.Run(Game.Edit + Game.Pages(2) + "tap 501 774\nwait 1\ntap 501 774\nwait 1\nshot a.png\n");
		Assert.Equal(1, game.Count("analytics: Edit  Plate Color  Set Plate Color: 4"));
		Assert.Contains(" _InsideTex=Cake/FULL_3 ", game.Scene("donutModel"));
	}

	[Fact]
	public void PlateShapesStayLockedBehindLockPlate()
	{
		var game = new Game();
		game.Run(Game.Edit + Game.Pages(3) + "tap 300 860\nwait 1\ntap 457 860\nwait 1\ntap 614 860\nwait 1\nshot a.png\n");
		Assert.Equal(3, game.Count("audio: play Audio/click"));
		Assert.DoesNotContain("Edit  Plate  Set", game.Out);
		Assert.DoesNotContain("Unlock PLATE_TYPE", game.Out);
		Assert.DoesNotContain("dialog: ", game.Out);
		Assert.Equal("50", game.Pref("STARS"));
		Assert.Contains(" mesh=plate_spinned ", game.Scene("plate"));
		Assert.Contains("_MainTex=Plates/shadow_1", game.Scene("plateShadow"));
	}

	[Fact]
	public void PlateColourCellColoursPlate()
	{
		var game = new Game();
		game.Run(Game.Edit + Game.Pages(4) + "tap 501 774\nwait 1\nshot a.png\n");
		Assert.Equal(1, game.Count("analytics: Edit  Plate Color  Set Plate Color: 4"));
		Assert.Contains(" _MainTex=Plates/color_4 ", game.Scene("plate"));
	}

	[Fact]
	public void OlderPlateScreenShowsThePlate()
	{
		var game = new Game();
		// Reached only as a native plugin's message: the plate screen scales the model up with its plate.
		game.Run("wait 1\nmessage PlateScreen showScreen\nwait 1\nshot a.png\n");
		Assert.Contains("scene: plate ", game.Shot(0));
	}
}
