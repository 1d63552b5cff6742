using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// GUI textures, glazes and cake colours. Each texture is loaded on first use and then kept.
/// </summary>
public class Library
{
	private static Dictionary<string, Texture2D> textures = new Dictionary<string, Texture2D>();

	private static Texture2D clearTexture;
	private static Texture2D _tireGlazeIcon;
	private static Texture2D _fullGlazeIcon;

	private static bool soundLoaded = false;
	private static bool _sound;

	public static Texture2D appIcon { get { return load("GUI/appIcon"); } }
	public static Texture2D appTitle { get { return load("GUI/appTitle"); } }
	public static Texture2D facebookButtonTexture { get { return load("GUI/facebookButtonTexture"); } }
	public static Texture2D twitterButtonTexture { get { return load("GUI/twitterButtonTexture"); } }
	public static Texture2D screenshotButtonTexture { get { return load("GUI/screenshotButtonTexture"); } }
	public static Texture2D gallery3DButtonTexture { get { return load("GUI/gallery3DButtonTexture"); } }
	public static Texture2D gallery3DinactiveButtonTexture { get { return load("GUI/gallery3DinactiveButtonTexture"); } }
	public static Texture2D iconNextTexture { get { return load("GUI/iconNextTexture"); } }
	public static Texture2D iconPreviousTexture { get { return load("GUI/iconPreviousTexture"); } }
	public static Texture2D trashTexture { get { return load("GUI/trashTexture"); } }
	public static Texture2D lockIcon { get { return load("GUI/lockIcon"); } }
	public static Texture2D selectedIcon { get { return load("GUI/selectedIcon"); } }
	public static Texture2D menuTexture { get { return load("GUI/menuTexture"); } }
	public static Texture2D optionsTexture { get { return load("GUI/optionsTexture"); } }
	public static Texture2D optionsOffTexture { get { return load("GUI/optionsOffTexture"); } }
	public static Texture2D soundOnButtonTexture { get { return load("GUI/soundOnButtonTexture"); } }
	public static Texture2D soundOffButtonTexture { get { return load("GUI/soundOffButtonTexture"); } }

	/// <summary>
	/// A 1x1 transparent texture, used to blank the decal slots.
	/// </summary>
	public static Texture2D CLEAR_TEXTURE
	{
		get
		{
			if (clearTexture == null)
			{
				clearTexture = new Texture2D(1, 1);
				clearTexture.name = "CLEAR";
				clearTexture.SetPixel(0, 0, new Color(0, 0, 0, 0));
				clearTexture.Apply();
			}
			return clearTexture;
		}
	}

	/// <summary>
	/// The preview icons GUI_Model draws; they start as glaze 0 and follow getGlazeIcon.
	/// </summary>
	public static Texture2D tireGlazeIcon
	{
		get
		{
			if (_tireGlazeIcon == null) _tireGlazeIcon = load("GlazeIcon/" + Core.TIRE_TYPE + "_0");
			return _tireGlazeIcon;
		}
	}

	public static Texture2D fullGlazeIcon
	{
		get
		{
			if (_fullGlazeIcon == null) _fullGlazeIcon = load("GlazeIcon/" + Core.FULL_TYPE + "_0");
			return _fullGlazeIcon;
		}
	}

	/// <summary>
	/// Whether the music is on. It starts from the "back_sound" preference, ON when there is none.
	/// </summary>
	public static bool sound
	{
		get
		{
			if (!soundLoaded)
			{
				_sound = PlayerPrefs.GetString("back_sound", "ON") == "ON";
				soundLoaded = true;
			}
			return _sound;
		}
		set
		{
			_sound = value;
			soundLoaded = true;
		}
	}

	public static Texture2D getButtonTexture()
	{
		return load("GUI/button");
	}

	public static Texture2D getDrawerTexture()
	{
		return load("GUI/drawer");
	}

	public static Rect getDrawerRect()
	{
		Texture2D tex = getDrawerTexture();
		return new Rect(0, 0, Settings.ScaleX(tex.width), Settings.ScaleX(tex.height));
	}

	/// <summary>
	/// Glaze 0 to 7 of Core.TIRE_TYPE or Core.FULL_TYPE.
	/// </summary>
	public static Texture2D getGlaze(int id, string modelType)
	{
		return load("Glaze/" + modelType + "_" + id);
	}

	/// <summary>
	/// Cake colour 0 to 19 of Core.TIRE_TYPE or Core.FULL_TYPE.
	/// </summary>
	public static Texture2D getCake(int id, string modelType)
	{
		return load("Cake/" + modelType + "_" + id);
	}

	public static Texture2D getGlazeIcon(string modelType, int id)
	{
		Texture2D icon = load("GlazeIcon/" + modelType + "_" + id);
		if (modelType == Core.TIRE_TYPE)
		{
			_tireGlazeIcon = icon;
		}
		else
		{
			_fullGlazeIcon = icon;
		}
		return icon;
	}

	/// <summary>
	/// Loads the texture at path through Core.Load once and keeps it (IconsLibrary, BrushLibrary
	/// and PlateLibrary share this).
	/// </summary>
	public static Texture2D load(string path)
	{
		Texture2D tex;
		if (!textures.TryGetValue(path, out tex))
		{
			tex = Core.Load(path) as Texture2D;
			textures[path] = tex;
		}
		return tex;
	}
}
