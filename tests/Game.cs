using System.Diagnostics;
using StbImageSharp;

// Runs the example program as a child process with its own data folder and reads what it leaves.
public sealed class Game
{
	public readonly string Data = Directory.CreateTempSubdirectory("cake-").FullName;
	public string Out = "";

	// Model screen: full model, then the colour screen, then edit mode on the glaze-less first page.
	public const string Edit = "wait 1\ntap 446 906\nwait 1\ntap 726 906\nwait 1\ntap 726 906\nwait 3\n";
	public const string NextPage = "drag 600 900 200 900\nwait 0.6\n";
	public const string Back = "drag 200 900 600 900\nwait 0.6\n";
	// "Add to Gallery 3D" on page 0, answered yes.
	public const string Save = "tap 384 869\nanswer yes\nwait 0.5\n";

	public static string Pages(int count, string swipe = NextPage)
	{
		return string.Concat(Enumerable.Repeat(swipe, count));
	}

	public string Run(string script, params string[] options)
	{
		var start = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true };
		start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Example.dll"));
		start.ArgumentList.Add("--data");
		start.ArgumentList.Add(Data);
		foreach (string option in options) start.ArgumentList.Add(option);
		using Process process = Process.Start(start);
		process.StandardInput.Write(script);
		process.StandardInput.Close();
		Out = process.StandardOutput.ReadToEnd();
		process.WaitForExit();
		Assert.Equal(0, process.ExitCode);
		return Out;
	}

	// The text of the n-th "shot" (from 0): its camera line and object lines.
	public string Shot(int n)
	{
		return Out.Split("scene: camera ")[n + 1];
	}

	public int Count(string line)
	{
		return Out.Split('\n').Count(l => l.TrimEnd('\r') == line);
	}

	public string Scene(string name)
	{
		return Out.Split('\n').Last(l => l.StartsWith("scene: " + name + " "));
	}

	public string Pref(string key)
	{
		string file = Path.Combine(Data, "PlayerPrefs.txt");
		string line = File.ReadAllLines(file).FirstOrDefault(l => l.StartsWith(key + "="));
		return line?.Substring(key.Length + 1);
	}

	public void SetPref(string key, string value)
	{
		string file = Path.Combine(Data, "PlayerPrefs.txt");
		var lines = File.Exists(file) ? File.ReadAllLines(file).Where(l => !l.StartsWith(key + "=")).ToList() : new List<string>();
		lines.Add(key + "=" + value);
		File.WriteAllLines(file, lines);
	}

	public static ImageResult Image(string file)
	{
		return ImageResult.FromMemory(File.ReadAllBytes(file), ColorComponents.RedGreenBlueAlpha);
	}

	// The RGBA of a pixel (x right, y down from the top row).
	public static uint Pixel(ImageResult image, int x, int y)
	{
		int i = (y * image.Width + x) * 4;
		byte[] d = image.Data;
		return (uint)(d[i] << 24 | d[i + 1] << 16 | d[i + 2] << 8 | d[i + 3]);
	}

	// The RGBA of a pixel of a shot saved in the data folder.
	public uint Pixel(string file, int x, int y)
	{
		return Pixel(Image(Path.Combine(Data, file)), x, y);
	}

	// The colour of a one-colour placeholder from Resources.
	public static uint Art(string path)
	{
		return Pixel(Image(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png")), 0, 0);
	}
}
