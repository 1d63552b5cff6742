/*
 * Saves the donut's current glaze picture, together with the active shape, plate, colours and 3D
 * toppings read from Core, as a new gallery entry through GetFiles.
 */
using UnityEngine;
using System;

public class Gallery : GallerySaveLoad
{
	
	public GameObject modelObject;
	
	public static Gallery INSTANCE;
		
	// Use this for initialization
	void Start()
	{
		INSTANCE = this;
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	public static void Save()
	{
		// This needs Start to have set INSTANCE first.
		INSTANCE.SaveModelTexture(INSTANCE.modelObject);
	}
}

public class GallerySaveLoad : MonoBehaviour
{
	
	// Init Functions
	void Start()
	{
	}
	
	// GameLoop Function
	void Update ()
	{	
	}
	
	public void SaveModelTexture(GameObject modelObject)
	{
		Texture2D renderTexture = modelObject.renderer.material.GetTexture("_DecalTex2") as Texture2D;

		// The entry name is the current time to the second in 24-hour form.
		GetFiles.saveImageToGallery(renderTexture, DateTime.Now.ToString("MMddyyyyHHmmss"), Core.GLAZE_COLOR, Core.CAKE_COLOR, Core.getIntPlateTypeId(), Core.PLATE_COLOR+1, Core.ZIG_ZAG_COLOR, Core.getIntModelTypeId(), Core.ACTIVE_MODEL3D_1, Core.ACTIVE_MODEL3D_2);
	}
	
}
