using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// The Gallery 3D store: each creation is "name.png" (its decal picture) and "name.txt" (its
/// eight numbers) in the Gallery3D folder, listed in the order they were saved.
/// </summary>
public class GetFiles
{
	private static List<string> names = new List<string>();
	private static List<int[]> values = new List<int[]>();

	// Positions of the numbers in a ".txt" file.
	private const int GLAZE = 0;
	private const int CAKE = 1;
	private const int PLATE_TYPE = 2;
	private const int PLATE_COLOR = 3;
	private const int ZIGZAG = 4;
	private const int MODEL_TYPE = 5;
	private const int MODEL3D_1 = 6;
	private const int MODEL3D_2 = 7;

	private static string folder
	{
		get { return Path.Combine(Application.persistentDataPath, "Gallery3D"); }
	}

	public static int galleryImageCount
	{
		get { return names.Count; }
	}

	public static void saveImageToGallery(Texture2D image, string name, int glaze, int cake, int plateType, int plateColor, int zigzag, int modelType, int model3D_1, int model3D_2)
	{
		Directory.CreateDirectory(folder);
		File.WriteAllBytes(Path.Combine(folder, name + ".png"), image.EncodeToPNG());
		File.WriteAllText(Path.Combine(folder, name + ".txt"), glaze + " " + cake + " " + plateType + " " + plateColor + " " + zigzag + " " + modelType + " " + model3D_1 + " " + model3D_2);
		reload();
	}

	/// <summary>
	/// Reads the folder again: the ".txt" files by last write time, then by name.
	/// </summary>
	public static void reload()
	{
		names.Clear();
		values.Clear();
		if (!Directory.Exists(folder))
		{
			return;
		}

		FileInfo[] files = new DirectoryInfo(folder).GetFiles("*.txt");
		Array.Sort(files, compareFiles);
		foreach (FileInfo file in files)
		{
			names.Add(Path.GetFileNameWithoutExtension(file.Name));
			string[] parts = File.ReadAllText(file.FullName).Split(' ');
			int[] numbers = new int[parts.Length];
			for (int i = 0; i < parts.Length; i++)
			{
				numbers[i] = int.Parse(parts[i]);
			}
			values.Add(numbers);
		}
	}

	private static int compareFiles(FileInfo a, FileInfo b)
	{
		int byTime = a.LastWriteTimeUtc.CompareTo(b.LastWriteTimeUtc);
		if (byTime != 0)
		{
			return byTime;
		}
		return string.CompareOrdinal(a.Name, b.Name);
	}

	public static Texture2D getGalleryImage(int id)
	{
		Texture2D tex = new Texture2D(2, 2);
		tex.name = names[id];
		tex.LoadImage(File.ReadAllBytes(Path.Combine(folder, names[id] + ".png")));
		return tex;
	}

	public static int getGalleryImageColor(int id) { return values[id][GLAZE]; }
	public static int getGalleryCakeColor(int id) { return values[id][CAKE]; }
	public static int getGalleryPlate(int id) { return values[id][PLATE_TYPE]; }
	public static int getGalleryPlateColor(int id) { return values[id][PLATE_COLOR]; }
	public static int getGalleryZigColor(int id) { return values[id][ZIGZAG]; }
	public static int getModelType(int id) { return values[id][MODEL_TYPE]; }
	public static int getModel3D_1(int id) { return values[id][MODEL3D_1]; }
	public static int getModel3D_2(int id) { return values[id][MODEL3D_2]; }

	public static void removeFileById(int id)
	{
		File.Delete(Path.Combine(folder, names[id] + ".png"));
		File.Delete(Path.Combine(folder, names[id] + ".txt"));
		reload();
	}

	/// <summary>
	/// The "Screenshot.png" that Application.CaptureScreenshot wrote.
	/// </summary>
	public static Texture2D getScreenShoot()
	{
		Texture2D tex = new Texture2D(2, 2);
		tex.LoadImage(File.ReadAllBytes(Path.Combine(Application.persistentDataPath, "Screenshot.png")));
		return tex;
	}
}
