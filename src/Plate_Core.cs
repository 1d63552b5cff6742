/*
 * Swaps the plate's mesh or colour texture behind a slide-out, slide-in animation, and sets the
 * shadow and decal textures to match the active plate and donut model types. An animated change
 * stores the root's position and moves the root left by Core.changeTargetX. A step-two callback
 * then swaps the content, places the root the same distance to the right and moves it back to the
 * stored spot. AVAILABLE and Core's menu block flags stay set from the start of a change until its
 * completion callback, so two changes cannot overlap. The fast variants swap content at once,
 * without animation or locking.
 */
using UnityEngine;
using System.Collections;

public class Plate_Core : MonoBehaviour {


	public GameObject rootModel;
	public GameObject donutModel;
	public GameObject plateModel;
	public MeshFilter plateMesh;
	public GameObject plateShadowModel;
	/// <summary>
	/// Static, so it is shared by every instance, while INSTANCE holds whichever instance ran Start
	/// last.
	/// </summary>
	static bool AVAILABLE=true;
	public static Plate_Core INSTANCE;
	/// <summary>
	/// The rest position taken when a change begins. Step two and the return move both use it, and
	/// AVAILABLE keeps a second change from overwriting it mid-animation.
	/// </summary>
	Vector3 rootPosition;

	public Texture2D model_shadow_1;
	public Texture2D model_shadow_2;

	void Start(){
		INSTANCE=this;
	}

	/* STATIC */

	public static void showPlateModel(string modelName){
		INSTANCE.changePlateModel(modelName);
		// Set even when changePlateModel returns early because another change is still running.
		Core.CHANGED=true;
	}

	void changePlateModel(string modelName){
		if(!AVAILABLE) return;
		AVAILABLE=false;
		Core.blockPlateMenu=true;
		rootPosition=new Vector3(rootModel.transform.position.x , rootModel.transform.position.y, rootModel.transform.position.z);
		Hashtable args = iTween.Hash();
		args.Add("x",rootPosition.x - Core.changeTargetX);
		args.Add("y",rootPosition.y);
		args.Add("z",rootPosition.z);
		args.Add("time",Core.CHANGE_SPEED);
		args.Add("delay",Core.CHANGE_DELAY);
		args.Add("oncomplete", "changePlateModelStepTwo");
		args.Add("oncompletetarget", gameObject);
		// The name rides along as the callback argument, because the mesh is swapped only after
		// the plate has left the view.
		args.Add("oncompleteparams", modelName);
		args.Add("EaseType", "easeInQuad");
		iTween.MoveTo(rootModel.gameObject, args);
	}

	public void changePlateModelStepTwo(string modelName){
		changeModel(modelName);
		// Example: with the root at x = 0 and changeTargetX = 5, the plate slides to -5, jumps to
		// 5, then slides back to 0.
		rootModel.transform.position=new Vector3(rootPosition.x + Core.changeTargetX , rootPosition.y , rootPosition.z);
		Hashtable args = iTween.Hash();
		args.Add("x",rootPosition.x );
		args.Add("y",rootPosition.y);
		args.Add("z",rootPosition.z);
		args.Add("time",Core.CHANGE_SPEED);
		args.Add("delay",Core.CHANGE_DELAY);
		args.Add("oncomplete", "changePlateModelComplete");
		args.Add("oncompletetarget", gameObject);
		args.Add("EaseType", "easeInQuad");
		iTween.MoveTo(rootModel.gameObject, args);
	}

	/// <summary>
	/// Clears both menu block flags, not just the one this change set.
	/// </summary>
	public void changePlateModelComplete(){
		AVAILABLE=true;
		Core.blockPlateMenu=false;
		Core.blockPlateColorMenu=false;
	}

	public static void showPlateTexture(int id,string type){
		INSTANCE.changePlateTexture(id,type);
		Core.CHANGED=true;
	}

	void changePlateTexture(int id,string type){
		if(!AVAILABLE) return;
		AVAILABLE=false;
		Core.blockPlateColorMenu=true;
		// Recorded before the animation starts. changeModel is not called on this path, so this is
		// the only place the type is updated here.
		Core.ACTIVE_PLATE_TYPE=type;
		rootPosition=new Vector3(rootModel.transform.position.x , rootModel.transform.position.y, rootModel.transform.position.z);
		Hashtable args = iTween.Hash();
		args.Add("x",rootPosition.x - Core.changeTargetX);
		args.Add("y",rootPosition.y);
		args.Add("z",rootPosition.z);
		args.Add("time",Core.CHANGE_SPEED);
		args.Add("delay",Core.CHANGE_DELAY);
		args.Add("oncomplete", "changePlateTextureStepTwo");
		args.Add("oncompletetarget", gameObject);
		// The colour id is forwarded to step two, which applies it while the plate is off screen.
		args.Add("oncompleteparams", id);
		args.Add("EaseType", "easeInQuad");
		iTween.MoveTo(rootModel.gameObject, args);
	}

	public void changePlateTextureStepTwo(int id){
		changeFastPlateColor(id);
		rootModel.transform.position=new Vector3(rootPosition.x + Core.changeTargetX , rootPosition.y , rootPosition.z);
		Hashtable args = iTween.Hash();
		args.Add("x",rootPosition.x);
		args.Add("y",rootPosition.y);
		args.Add("z",rootPosition.z);
		args.Add("time",Core.CHANGE_SPEED);
		args.Add("delay",Core.CHANGE_DELAY);
		args.Add("oncomplete", "changePlateTextureComplete");
		args.Add("oncompletetarget", gameObject);
		args.Add("EaseType", "easeInQuad");
		iTween.MoveTo(rootModel.gameObject, args);
	}

	public void changePlateTextureComplete(){
		AVAILABLE=true;
		Core.blockPlateMenu=false;
		Core.blockPlateColorMenu=false;
	}


	public static void changeFastPlateModel(string modelName){
		INSTANCE.changeModel(modelName);
	}

	void changeModel(string modelName)
	{
		// Matches by string equality. A name that fits none of the four types leaves the mesh, the
		// active type and the shadow unchanged. The shadow index does not follow the mesh order:
		// the types map to indices 2, 1, 4 and 3.
		if(modelName==Core.PLATE_SIMPLE_TYPE)
		{
			plateMesh.mesh=PlateLibrary.INSTANCE.plate1Mesh;
			Core.ACTIVE_PLATE_TYPE=Core.PLATE_SIMPLE_TYPE;
            plateShadowModel.renderer.material.mainTexture = PlateLibrary.getPlateShadowTexture(2);
		}else if(modelName==Core.PLATE_SPINNED_TYPE)
		{
			plateMesh.mesh=PlateLibrary.INSTANCE.plate2Mesh;
			Core.ACTIVE_PLATE_TYPE=Core.PLATE_SPINNED_TYPE;
            plateShadowModel.renderer.material.mainTexture = PlateLibrary.getPlateShadowTexture(1);
		}else if(modelName==Core.PLATE_FLOWER_TYPE)
		{
			plateMesh.mesh=PlateLibrary.INSTANCE.plate3Mesh;
			Core.ACTIVE_PLATE_TYPE=Core.PLATE_FLOWER_TYPE;
            plateShadowModel.renderer.material.mainTexture = PlateLibrary.getPlateShadowTexture(4);
		}else if(modelName==Core.PLATE_OCTAGON_TYPE)
		{
			plateMesh.mesh=PlateLibrary.INSTANCE.plate4Mesh;
			Core.ACTIVE_PLATE_TYPE=Core.PLATE_OCTAGON_TYPE;
            plateShadowModel.renderer.material.mainTexture = PlateLibrary.getPlateShadowTexture(3);
		}
	}
	
	public static void changeFastPlateColor(int color){
		INSTANCE.changeColor(color);
	}
	
	void changeColor(int color)
	{
        // The colour id goes straight to PlateLibrary. Any range check happens there.
        plateModel.renderer.material.mainTexture = PlateLibrary.getPlateTexture(color);
	}

	public static void ChangeModel()
	{
		// Reads the global model type. Every type other than TIRE_TYPE gets model_shadow_2 as the
		// decal. ChangeModelFast applies the same choice to the type passed in instead.
		if(Core.ACTIVE_MODEL_TYPE==Core.TIRE_TYPE)
			INSTANCE.plateModel.renderer.material.SetTexture("_DecalTex",INSTANCE.model_shadow_1);
		else
			INSTANCE.plateModel.renderer.material.SetTexture("_DecalTex",INSTANCE.model_shadow_2);
	}

	public static void ChangeModelFast(string type)
	{
		if(type==Core.TIRE_TYPE)
			INSTANCE.plateModel.renderer.material.SetTexture("_DecalTex",INSTANCE.model_shadow_1);
		else
			INSTANCE.plateModel.renderer.material.SetTexture("_DecalTex",INSTANCE.model_shadow_2);
	}
}
