/*
 * The launch screen: pick the tire or full model, then go on to the colour screen.
 */
using UnityEngine;

public class ModelScreen : MonoBehaviour {

	public static ModelScreen INSTANCE;

	void Start(){
		INSTANCE=this;
		show();
	}

	/*Static*/
	public static void show(){
		GUI_ModelScreen.show();
		// Brings the drawer up so the screen's buttons, placed below its top, are on screen.
		GUI_Drawer.showPosition(2, 0.5f, string.Empty, null, 0);
	}

	public static void selectModel(int id){
		string type = Core.getModelTypeId(id);
		if(Core.ACTIVE_MODEL_TYPE != type){
			ModelCore.showModel(type, false);
		}
	}

	public static void showColorScreen(){
		GUI_ModelScreen.hide();
		ColorScreen.show();
	}
}
