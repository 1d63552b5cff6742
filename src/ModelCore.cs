/*
 * Swaps the donut's shape and the frosting colour behind the slide-out, slide-in animation that
 * Plate_Core uses: the root slides left by Core.changeTargetX, step two swaps the content, jumps
 * the root the same distance right and slides it back. The fast variants swap at once.
 */
using UnityEngine;
using System.Collections;

public class ModelCore : MonoBehaviour {

	public GameObject rootModel;
	public GameObject donutModel;
	public MeshFilter donutMesh;
	public Mesh tireMesh;
	public Mesh fullMesh;
	public GameObject zigzagModel;

	public static ModelCore INSTANCE;
	static bool AVAILABLE=true;
	Vector3 rootPosition;
	bool resetDecals;

	void Start(){
		INSTANCE=this;
	}

	/* STATIC */

	public static void showModel(string type, bool reset){
		INSTANCE.changeModel(type, reset);
		Core.CHANGED=true;
	}

	public static void showModelFast(string type){
		INSTANCE.setModel(type, false);
	}

	public static void showZigZag(int id){
		INSTANCE.changeZigZag(id);
		Core.CHANGED=true;
	}

	public static void showFastZigZag(int id){
		INSTANCE.setZigZag(id);
	}

	void changeModel(string type, bool reset){
		if(!AVAILABLE) return;
		AVAILABLE=false;
		Core.blockModelMenu=true;
		resetDecals=reset;
		slideOut("changeModelStepTwo", type);
	}

	public void changeModelStepTwo(string type){
		setModel(type, resetDecals);
		slideIn();
	}

	void changeZigZag(int id){
		if(!AVAILABLE) return;
		AVAILABLE=false;
		Core.blockZigzagMenu=true;
		Core.ZIG_ZAG_COLOR=id;
		slideOut("changeZigZagStepTwo", id);
	}

	public void changeZigZagStepTwo(int id){
		setZigZag(id);
		slideIn();
	}

	void slideOut(string stepTwo, object param){
		rootPosition=new Vector3(rootModel.transform.position.x, rootModel.transform.position.y, rootModel.transform.position.z);
		Hashtable args = iTween.Hash();
		args.Add("x",rootPosition.x - Core.changeTargetX);
		args.Add("y",rootPosition.y);
		args.Add("z",rootPosition.z);
		args.Add("time",Core.CHANGE_SPEED);
		args.Add("delay",Core.CHANGE_DELAY);
		args.Add("oncomplete", stepTwo);
		args.Add("oncompletetarget", gameObject);
		args.Add("oncompleteparams", param);
		args.Add("EaseType", "easeInQuad");
		iTween.MoveTo(rootModel.gameObject, args);
	}

	void slideIn(){
		rootModel.transform.position=new Vector3(rootPosition.x + Core.changeTargetX, rootPosition.y, rootPosition.z);
		Hashtable args = iTween.Hash();
		args.Add("x",rootPosition.x);
		args.Add("y",rootPosition.y);
		args.Add("z",rootPosition.z);
		args.Add("time",Core.CHANGE_SPEED);
		args.Add("delay",Core.CHANGE_DELAY);
		args.Add("oncomplete", "changeComplete");
		args.Add("oncompletetarget", gameObject);
		args.Add("EaseType", "easeInQuad");
		iTween.MoveTo(rootModel.gameObject, args);
	}

	public void changeComplete(){
		AVAILABLE=true;
		Core.blockModelMenu=false;
		Core.blockZigzagMenu=false;
	}

	void setModel(string type, bool reset){
		if(type==Core.FULL_TYPE)
			donutMesh.mesh=fullMesh;
		else
			donutMesh.mesh=tireMesh;
		Core.ACTIVE_MODEL_TYPE=type;
		donutModel.renderer.material.mainTexture=Library.getGlaze(Core.SELECTED_GLAZE, type);
		donutModel.renderer.material.SetTexture("_InsideTex", Library.getCake(Core.CAKE_COLOR, type));
		Plate_Core.ChangeModel();
		if(reset)
			ColorPixer.resetTexture();
	}

	void setZigZag(int id){
		Core.ZIG_ZAG_COLOR=id;
		zigzagModel.renderer.material.mainTexture=Core.Load("Zigzag/" + id) as Texture2D;
	}
}
