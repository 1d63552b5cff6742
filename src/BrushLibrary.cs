using UnityEngine;

/// <summary>
/// Brush stamps: 42 basic brushes, 84 fine brushes and 144 letters, loaded on first use.
/// </summary>
public class BrushLibrary
{
	// Whether a basic brush turns with the stroke, in menu order (6 a row).
	private static bool[] sampleRotation = new bool[] {
		false, false, false, false, false, false,
		true, true, false, false, true, true,
		false, false, false, false, false, false,
		true, true, true, true, false, false,
		false, false, false, false, false, false,
		false, false, true, true, true, true,
		false, false, false, false, false, false
	};

	// Whether a fine brush turns with the stroke, in menu order (6 a row).
	private static bool[] sampleRotation2 = new bool[] {
		false, false, false, false, false, false,
		false, false, false, false, false, false,
		true, true, true, true, true, true,
		false, false, false, false, false, false,
		false, false, false, false, false, false,
		true, true, false, false, true, true,
		false, false, false, false, false, false,
		false, false, false, false, false, false,
		true, true, true, true, false, false,
		false, false, false, false, false, false,
		false, false, false, false, false, false,
		true, true, true, true, true, true,
		false, false, false, false, false, false,
		false, false, false, false, false, false
	};

	public static Texture2D getSample(int id)
	{
		return Library.load("Brushes/basic_" + id);
	}

	public static Texture2D getSample2(int id)
	{
		return Library.load("Brushes/fine_" + id);
	}

	public static Texture2D getBlackAlphabet(int id)
	{
		return Library.load("Alphabet/" + id);
	}

	public static bool getSampleRotation(int id)
	{
		return sampleRotation[id];
	}

	public static bool getSampleRotation2(int id)
	{
		return sampleRotation2[id];
	}
}
