using StbImageSharp;

// Brushes and painting into the decal texture, saved with "add to Gallery 3D".
public class PaintTests
{

	static ImageResult Saved(Game game)
	{
		return Game.Image(Assert.Single(Directory.GetFiles(Path.Combine(game.Data, "Gallery3D"), "*.png")));
	}

	// The box (x0, y0, x1, y1) of the pixels of one colour, and how many there are.
	static (int x0, int y0, int x1, int y1, int n) Box(ImageResult image, uint colour)
	{
		int x0 = int.MaxValue, y0 = int.MaxValue, x1 = -1, y1 = -1, n = 0;
		for (int y = 0; y < image.Height; y++)
			for (int x = 0; x < image.Width; x++)
				if (Game.Pixel(image, x, y) == colour)
				{
					x0 = Math.Min(x0, x); y0 = Math.Min(y0, y); x1 = Math.Max(x1, x); y1 = Math.Max(y1, y); n++;
				}
		return (x0, y0, x1, y1, n);
	}

	static int Painted(ImageResult image)
	{
		int n = 0;
		for (int i = 3; i < image.Data.Length; i += 4) if (image.Data[i] > 0) n++;
		return n;
	}

	[Fact]
	public void BrushStrokesPaintTheirBrushAlongTheStrokeOnly()
	{
		var game = new Game();
		// Edit mode on the default tire with nothing changed: only the painting makes the save button show.
		// Page 8: basic brush 1, a horizontal stroke; page 9: fine brush 2, a vertical stroke below it.
		game.Run("wait 1\ntap 726 906\nwait 1\ntap 726 906\nwait 3\n" + Game.Pages(8) + "tap 235 784\nwait 0.5\ndrag 300 400 460 400\n"
			+ Game.NextPage + "tap 335 784\nwait 0.5\ndrag 420 440 420 560\n" + Game.Pages(9, Game.Back) + Game.Save);
		Assert.Equal(1, game.Count("analytics: Edit  Basic  Get Basic: 1"));
		Assert.Equal(1, game.Count("analytics: Edit  Fine  Get Fine: 2"));
		Assert.Equal(1, game.Count("toast: Your cake has been added to the Gallery 3D"));

		ImageResult image = Saved(game);
		ImageResult basic = Game.Image(Path.Combine(AppContext.BaseDirectory, "Resources", "Brushes", "basic_1.png"));
		ImageResult fine = Game.Image(Path.Combine(AppContext.BaseDirectory, "Resources", "Brushes", "fine_2.png"));
		var b = Box(image, Game.Art("Brushes/basic_1"));
		var f = Box(image, Game.Art("Brushes/fine_2"));
		// Each stroke is one solid band, as thick as its brush and long along the drag.
		Assert.Equal((b.x1 - b.x0 + 1) * (b.y1 - b.y0 + 1), b.n);
		Assert.Equal(basic.Height, b.y1 - b.y0 + 1);
		Assert.True(b.x1 - b.x0 > 60, "horizontal band " + b);
		Assert.Equal((f.x1 - f.x0 + 1) * (f.y1 - f.y0 + 1), f.n);
		Assert.Equal(fine.Width, f.x1 - f.x0 + 1);
		Assert.True(f.y1 - f.y0 > 60, "vertical band " + f);
		// Where the drags were: the vertical one below the horizontal one, within its x span.
		Assert.True(f.y0 > b.y1 && f.x0 > b.x0 && f.x1 < b.x1, b + " " + f);
		// Nothing else is painted.
		Assert.Equal(b.n + f.n, Painted(image));
	}

	[Fact]
	public void ClearAndDragsOffTheBrushPagesLeaveNoPaint()
	{
		var game = new Game();
		// A stroke on page 8, back to page 0, "Clear all decorations" (yes), then a drag on the donut on
		// page 0 (not a brush page: it turns the camera), then add to Gallery 3D.
		game.Run(Game.Edit + Game.Pages(8) + "drag 300 400 460 400\n" + Game.Pages(8, Game.Back)
			+ "tap 718 150\nanswer yes\nwait 0.5\ndrag 300 400 460 400\nwait 0.5\n" + Game.Save);
		Assert.Equal(1, game.Count("dialog: Clear all decorations | Are you sure you want to clear all decorations? | Clear | Cancel"));
		Assert.Equal(1, game.Count("toast: Your cake has been added to the Gallery 3D"));
		Assert.Equal(0, Painted(Saved(game)));
	}
}
