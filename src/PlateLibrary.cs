using UnityEngine;

/// <summary>
/// The plate meshes (set in the inspector) and the plate colour and shadow textures.
/// </summary>
public class PlateLibrary : MonoBehaviour
{
	public static PlateLibrary INSTANCE;

	public Mesh plate1Mesh;
	public Mesh plate2Mesh;
	public Mesh plate3Mesh;
	public Mesh plate4Mesh;

	void Start()
	{
		INSTANCE = this;
	}

	/// <summary>
	/// Plate colour 1 to 20.
	/// </summary>
	public static Texture2D getPlateTexture(int id)
	{
		return Library.load("Plates/color_" + id);
	}

	/// <summary>
	/// Plate shadow 1 to 4.
	/// </summary>
	public static Texture2D getPlateShadowTexture(int id)
	{
		return Library.load("Plates/shadow_" + id);
	}
}
