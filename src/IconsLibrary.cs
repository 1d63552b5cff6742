using UnityEngine;

/// <summary>
/// The artwork sheets the drawer menus draw under their buttons, loaded on first use.
/// </summary>
public class IconsLibrary
{
	// 628x294: a 4x2 grid of 157x147 cells.
	public static Texture2D glazeTireTexture2d { get { return Library.load("Icons/glazeTireTexture2d"); } }
	public static Texture2D glazeFullTexture2d { get { return Library.load("Icons/glazeFullTexture2d"); } }
	public static Texture2D zigzagTexture2d { get { return Library.load("Icons/zigzagTexture2d"); } }
	// 628x260
	public static Texture2D plateTypeTexture2d { get { return Library.load("Icons/plateTypeTexture2d"); } }

	public static Texture2D cakeTexture2d { get { return Library.load("Icons/cakeTexture2d"); } }
	public static Texture2D plateTexture2d { get { return Library.load("Icons/plateTexture2d"); } }
	public static Texture2D model3D_1_Texture2d { get { return Library.load("Icons/model3D_1_Texture2d"); } }
	public static Texture2D model3D_2_Texture2d { get { return Library.load("Icons/model3D_2_Texture2d"); } }
	public static Texture2D sampleTexture2d { get { return Library.load("Icons/sampleTexture2d"); } }
	public static Texture2D sample1Texture2d { get { return Library.load("Icons/sample1Texture2d"); } }
	public static Texture2D alphabetTexture2d { get { return Library.load("Icons/alphabetTexture2d"); } }
}
