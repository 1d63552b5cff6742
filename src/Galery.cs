/*
 * Runs the gallery screen, which pages through saved donut designs with sliding animations,
 * deletes them and returns to the start screen. Each action is a chain of iTween moves. A move
 * slides the model off screen, its completion callback loads the design at activeImageId from
 * GetFiles, and a second move slides the model back to the stored rootPosition. The static
 * available flag blocks new actions until the chain's last callback runs. Browsing moves
 * rootModel, while opening and deleting move donutObject.
 */
using UnityEngine;
using System.Collections;

public class Galery : MonoBehaviour
{      
		  
	// Model game objects
	public GameObject rootModel;
	public GameObject donutObject;
	public GameObject donutModel;
	
	// Init variables
	public static bool visible = false;
    /// <summary>
    /// Index into the GetFiles gallery lists. showNext lets it reach galleryImageCount, one past
    /// the last saved design, and galleryShowScreen shows a blank donut for any index that has no
    /// saved design.
    /// </summary>
    public static int activeImageId = 0;
	
	/// <summary>
	/// Set in Start, so the static show and goToStartMenu only work after this component's Start
	/// has run.
	/// </summary>
	public static Galery INSTANCE;
	
	// Stored Root Position
	Vector3 rootPosition = new Vector3();
	/// <summary>
	/// Set to false when a slide starts and back to true only in the last completion callback, so
	/// taps during an animation cannot start a second overlapping chain.
	/// </summary>
	public static bool available = true;
	
	// Use this for initialization
	void Start()
	{
		INSTANCE = this;
	}


	
	// Update is called once per frame
	void Update ()
	{
	}
	
	public static void show()
	{
		// Opens the gallery at the first design with a longer entry slide, then galleryShowScreen
		// loads it.
		INSTANCE.initScreen();
	}
	
	public void initScreen()
	{
		GUI_Galery.show();
		
		// Reload File List
		GetFiles.reload();
		
		// Set active image id 
		activeImageId = 0;
		
		// Available for actions
		available = true;
		
		
		// Store Gallery Root
		rootPosition = new Vector3(rootModel.transform.position.x, rootModel.transform.position.y, rootModel.transform.position.z);
		
		// Move model to position
		Hashtable args = iTween.Hash();
		// The entry slide goes twice as far as a browse slide and takes three times as long, for
		// example 6 units left over 3 × CHANGE_SPEED when changeTargetX is 2.
		args.Add("x", rootPosition.x - Core.changeTargetX*1.5f*2f);
		args.Add("y", rootPosition.y);
		args.Add("z", rootPosition.z);
		args.Add("time", Core.CHANGE_SPEED*3f);
		args.Add("delay", Core.CHANGE_DELAY);
		// iTween calls this method by name on oncompletetarget, so renaming any callback in this
		// class also needs the matching string changed.
		args.Add("oncomplete", "galleryShowScreen");
       	args.Add("oncompletetarget", gameObject);
		args.Add("EaseType","easeInQuad");
		iTween.MoveTo(donutObject.gameObject, args);
		
		
	}
	
	public void galleryShowScreen()
	{
		// With an empty gallery the count is 0 and the index is 0, so the else branch resets the
		// donut to a blank design.
		if(GetFiles.galleryImageCount > activeImageId)
		{
			ModelCore.showModelFast(Core.getModelTypeId(GetFiles.getModelType(activeImageId)));
			Plate_Core.changeFastPlateModel(Core.getPlateTypeId(GetFiles.getGalleryPlate(activeImageId)));
			Plate_Core.changeFastPlateColor(GetFiles.getGalleryPlateColor(activeImageId));
			ModelCore.showFastZigZag(GetFiles.getGalleryZigColor(activeImageId));
			
			// Only the second decal slot takes the saved glaze picture, while the blank branch
			// clears both slots.
			donutModel.renderer.material.SetTexture("_DecalTex2", GetFiles.getGalleryImage(activeImageId));

			ColorScreen.changeTextureFast(GetFiles.getGalleryImageColor(activeImageId));
			ColorScreen.selectCakeTextureFast(GetFiles.getGalleryCakeColor(activeImageId));
			Models3D.show_model(GetFiles.getModel3D_1(activeImageId), GetFiles.getModel3D_2(activeImageId));
			Plate_Core.ChangeModelFast(Core.getModelTypeId(GetFiles.getModelType(activeImageId)));
			
		}
		else
		{
			ModelCore.showFastZigZag(0);
			donutModel.renderer.material.SetTexture("_DecalTex", Library.CLEAR_TEXTURE);
			donutModel.renderer.material.SetTexture("_DecalTex2", Library.CLEAR_TEXTURE);
			ColorScreen.changeTextureFast(0);
			ColorScreen.selectCakeTextureFast(0);
			Models3D.show_model(0, 0);
			Plate_Core.ChangeModelFast(Core.TIRE_TYPE);
		}
		
		// Move model to position
		Hashtable args = iTween.Hash();
		args.Clear();
		// The donut slides back from its off-screen position to the root position stored in
		// initScreen.
		args.Add("x", rootPosition.x);
		args.Add("y", rootPosition.y);
		args.Add("z", rootPosition.z);
		args.Add("time", Core.CHANGE_SPEED*2f);
		args.Add("delay", Core.CHANGE_DELAY);
		args.Add("oncomplete", "showGalleryScreenComplete");
       	args.Add("oncompletetarget", gameObject);
		args.Add("EaseType","easeOutQuad");
		iTween.MoveTo(donutObject.gameObject, args);
		
	}
	
	public void showGalleryScreenComplete()
	{
		// visible becomes true only after the entry slide has ended.
		visible = true;
	}
	
	
	public void showNext()
	{
		// Moving forward is refused at the upper bound or while a chain is running, and
		// GUI_Galery.ACTIVE is reset in that case.
		if(activeImageId < GetFiles.galleryImageCount && available)
		{
			available = false;
			GUI_Galery.ACTIVE = true;
			activeImageId ++;
			
			
			// Store Gallery Root
			rootPosition = new Vector3(rootModel.transform.position.x, rootModel.transform.position.y, rootModel.transform.position.z);
			
			// Move model to position
			Hashtable args = iTween.Hash();
			// A worked example with rootPosition.x 0 and changeTargetX 4: the model slides left to
			// -6, updateGalleryTexture moves it instantly to +6, and it then slides back to 0. The
			// design seems to leave on the left and come in from the right.
			args.Add("x", rootPosition.x - Core.changeTargetX*1.5f);
			args.Add("y", rootPosition.y);
			args.Add("z", rootPosition.z);
			args.Add("time", Core.CHANGE_SPEED);
			args.Add("delay", Core.CHANGE_DELAY);
			args.Add("oncomplete", "updateGalleryTexture");
	       	args.Add("oncompletetarget", gameObject);
			args.Add("EaseType","easeInQuad");
			iTween.MoveTo(rootModel.gameObject, args);
		}
		else
		{
			GUI_Galery.ACTIVE = false;
		}
		
	}

	
	public void updateGalleryTexture()
	{
		// The model jumps to the opposite side while it is still off screen, so the new design can
		// enter from the right.
		rootModel.transform.position = new Vector3(rootPosition.x + Core.changeTargetX*1.5f, rootPosition.y, rootPosition.z);
		
		// The design is swapped while the model is hidden. If no saved design matches the index,
		// the current look is kept.
		if(GetFiles.galleryImageCount > activeImageId)
		{
			ModelCore.showModelFast(Core.getModelTypeId(GetFiles.getModelType(activeImageId)));
			Plate_Core.changeFastPlateModel(Core.getPlateTypeId(GetFiles.getGalleryPlate(activeImageId)));
			Plate_Core.changeFastPlateColor(GetFiles.getGalleryPlateColor(activeImageId));
			ModelCore.showFastZigZag(GetFiles.getGalleryZigColor(activeImageId));
			
			donutModel.renderer.material.SetTexture("_DecalTex2", GetFiles.getGalleryImage(activeImageId));
			ColorScreen.changeTextureFast(GetFiles.getGalleryImageColor(activeImageId));
			ColorScreen.selectCakeTextureFast(GetFiles.getGalleryCakeColor(activeImageId));
			
			Models3D.show_model(GetFiles.getModel3D_1(activeImageId), GetFiles.getModel3D_2(activeImageId));
			Plate_Core.ChangeModelFast(Core.getModelTypeId(GetFiles.getModelType(activeImageId)));
		}
		
		// Move model to position
		Hashtable args = iTween.Hash();
		args.Add("x", rootPosition.x);
		args.Add("y", rootPosition.y);
		args.Add("z", rootPosition.z);
		args.Add("time", Core.CHANGE_SPEED);
		args.Add("delay", Core.CHANGE_DELAY);
		args.Add("oncomplete", "updateGalleryTextureComplete");
       	args.Add("oncompletetarget", gameObject);
		args.Add("EaseType","easeInQuad");
		iTween.MoveTo(rootModel.gameObject, args);
	}
	
	/// <summary>
	/// Ends both browse chains by allowing new actions again.
	/// </summary>
	public void updateGalleryTextureComplete()
	{
		available = true;
		GUI_Galery.ACTIVE = false;
	}
	
	/// <summary>
	/// Mirrors showNext: the design slides out to the right and updateGalleryTexture2 brings the
	/// earlier one in from the left.
	/// </summary>
	public void showPrew()
	{
		if(activeImageId > 0 && available)
		{
			GUI_Galery.ACTIVE = true;
			available = false;
			
			activeImageId--;
			
			
			// Store Gallery Root
			rootPosition = new Vector3(rootModel.transform.position.x, rootModel.transform.position.y, rootModel.transform.position.z);
			
			// Move model to position
			Hashtable args = iTween.Hash();
			args.Add("x", rootPosition.x + Core.changeTargetX*1.5f);
			args.Add("y", rootPosition.y);
			args.Add("z", rootPosition.z);
			args.Add("time", Core.CHANGE_SPEED);
			args.Add("delay", Core.CHANGE_DELAY);
			args.Add("oncomplete", "updateGalleryTexture2");
	       	args.Add("oncompletetarget", gameObject);
			args.Add("EaseType","easeInQuad");
			iTween.MoveTo(rootModel.gameObject, args);
		}
		else
		{
			GUI_Galery.ACTIVE = false;
		}
		
	}
	
	
	public void updateGalleryTexture2()
	{
		// The model jumps to the left side, the opposite of updateGalleryTexture.
		rootModel.transform.position = new Vector3(rootPosition.x - Core.changeTargetX*1.5f, rootPosition.y, rootPosition.z);
		
		if(GetFiles.galleryImageCount > activeImageId)
		{
			ModelCore.showModelFast(Core.getModelTypeId(GetFiles.getModelType(activeImageId)));
			Plate_Core.changeFastPlateModel(Core.getPlateTypeId(GetFiles.getGalleryPlate(activeImageId)));
			Plate_Core.changeFastPlateColor(GetFiles.getGalleryPlateColor(activeImageId));
			ModelCore.showFastZigZag(GetFiles.getGalleryZigColor(activeImageId));
			
			donutModel.renderer.material.SetTexture("_DecalTex2", GetFiles.getGalleryImage(activeImageId));
					
			ColorScreen.changeTextureFast(GetFiles.getGalleryImageColor(activeImageId));
			ColorScreen.selectCakeTextureFast(GetFiles.getGalleryCakeColor(activeImageId));
			
			Models3D.show_model(GetFiles.getModel3D_1(activeImageId), GetFiles.getModel3D_2(activeImageId));
			Plate_Core.ChangeModelFast(Core.getModelTypeId(GetFiles.getModelType(activeImageId)));
		}
		
		// Move model to position
		Hashtable args = iTween.Hash();
		args.Add("x", rootPosition.x);
		args.Add("y", rootPosition.y);
		args.Add("z", rootPosition.z);
		args.Add("time", Core.CHANGE_SPEED);
		args.Add("delay", Core.CHANGE_DELAY);
		args.Add("oncomplete", "updateGalleryTextureComplete");
       	args.Add("oncompletetarget", gameObject);
		args.Add("EaseType","easeInQuad");
		iTween.MoveTo(rootModel.gameObject, args);
	}

	public static void goToStartMenu()
	{
		INSTANCE.backToStart();
	}
	
	void backToStart()
	{
		// goToStart is passed as a string together with this gameObject, so renaming that method
		// also needs this string changed.
		GUI_Drawer.showPosition(0, 0.5f, "goToStart", gameObject, 0f);
	}
	
	void goToStart()
	{
		// Clearing visible before the GUI swaps marks the gallery as closed.
		visible = false;
		GUI_Galery.hide();
		GUI_StartScreen.show();
	}
	
	public void removeImage()
	{
		if(GetFiles.galleryImageCount > 0 && available)
		{
			// Deleting the only design skips the animation and leaves the gallery at once.
			if(GetFiles.galleryImageCount == 1)
			{
				GetFiles.removeFileById(activeImageId);
				activeImageId--;
				GUI_Galery.ACTIVE = false;
				GUI_StartScreen.backToStartMenu();
			}
			else
			{
				available = false;
				
				// Store Gallery Root
				rootPosition = new Vector3(rootModel.transform.position.x, rootModel.transform.position.y, rootModel.transform.position.z);
				
				// Move model to position
				Hashtable args = iTween.Hash();
				// Deleting slides donutObject rather than rootModel. removeStep2 later returns it
				// to this stored position.
				args.Add("x", rootPosition.x - Core.changeTargetX*1.5f);
				args.Add("y", rootPosition.y);
				args.Add("z", rootPosition.z);
				args.Add("time", Core.CHANGE_SPEED);
				args.Add("delay", Core.CHANGE_DELAY);
				args.Add("oncomplete", "removeStep1");
		       	args.Add("oncompletetarget", gameObject);
				args.Add("EaseType","easeInQuad");
				iTween.MoveTo(donutObject.gameObject, args);
			}
		}
		
	}
	
	
	void removeStep1()
	{
		GetFiles.removeFileById(activeImageId);
		// The view moves to the previous design, for example from index 2 to 1. Deleting index 0
		// gives -1, which is clamped back to 0.
		activeImageId--;
		
		if(activeImageId < 0)
		{
			activeImageId = 0;
		}
		
		// If the index no longer has a saved design, the donut is reset to a blank look.
		if(GetFiles.galleryImageCount > activeImageId)
		{
			ModelCore.showModelFast(Core.getModelTypeId(GetFiles.getModelType(activeImageId)));
			Plate_Core.changeFastPlateModel(Core.getPlateTypeId(GetFiles.getGalleryPlate(activeImageId)));
			Plate_Core.changeFastPlateColor(GetFiles.getGalleryPlateColor(activeImageId));
			ModelCore.showFastZigZag(GetFiles.getGalleryZigColor(activeImageId));
			
			donutModel.renderer.material.SetTexture("_DecalTex2", GetFiles.getGalleryImage(activeImageId));
			ColorScreen.changeTextureFast(GetFiles.getGalleryImageColor(activeImageId));
			ColorScreen.selectCakeTextureFast(GetFiles.getGalleryCakeColor(activeImageId));
			
			Models3D.show_model(GetFiles.getModel3D_1(activeImageId), GetFiles.getModel3D_2(activeImageId));
			Plate_Core.ChangeModelFast(Core.getModelTypeId(GetFiles.getModelType(activeImageId)));
		}
		else
		{
			ModelCore.showFastZigZag(0);
			donutModel.renderer.material.SetTexture("_DecalTex", Library.CLEAR_TEXTURE);
			donutModel.renderer.material.SetTexture("_DecalTex2", Library.CLEAR_TEXTURE);
			ColorScreen.changeTextureFast(1);
			ColorScreen.selectCakeTextureFast(1);
			Models3D.show_model(0, 0);
			Plate_Core.ChangeModelFast(Core.TIRE_TYPE);
		}
		
		
		// The return slide starts at once, after the design has been swapped while the donut was
		// off screen.
		removeStep2();
	}
	
	void removeStep2()
	{
		Hashtable args = iTween.Hash();
		args.Add("x", rootPosition.x);
		args.Add("y", rootPosition.y);
		args.Add("z", rootPosition.z);
		args.Add("time", Core.CHANGE_SPEED);
		args.Add("delay", Core.CHANGE_DELAY);
		args.Add("oncomplete", "removeStep2Complete");
       	args.Add("oncompletetarget", gameObject);
		args.Add("EaseType","easeOutQuad");
		iTween.MoveTo(donutObject.gameObject, args);
	}
	
	public void removeStep2Complete()
	{
		// Ends the delete chain so browsing and deleting work again.
		available = true;
		GUI_Galery.ACTIVE = false;
	}
	
}
