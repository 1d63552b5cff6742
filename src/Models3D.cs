/*
 * The toppings on the cake: one object of the scene per menu cell of each set, cell 0 showing
 * none. Only the chosen one of each set is active.
 */
using UnityEngine;

public class Models3D : MonoBehaviour {

	public GameObject[] toppings1;
	public GameObject[] toppings2;

	public static Models3D INSTANCE;

	void Start(){
		INSTANCE=this;
	}

	public static void show_model(int first, int second){
		Core.ACTIVE_MODEL3D_1=first;
		Core.ACTIVE_MODEL3D_2=second;
		INSTANCE.showSet(INSTANCE.toppings1, first);
		INSTANCE.showSet(INSTANCE.toppings2, second);
	}

	void showSet(GameObject[] toppings, int id){
		for(int i=0; i<toppings.Length; i++){
			if(toppings[i]!=null)
				toppings[i].SetActive(i==id);
		}
	}
}
