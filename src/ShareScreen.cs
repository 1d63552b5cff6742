/*
 * Static entry points forward to the instance saved in INSTANCE during Start, so they must not be
 * called before Start runs. Transitions pass GUI_Drawer.showPosition the name of a method on this
 * object along with this gameObject, and the named methods hide the share GUI and open the next
 * screen.
 */
using UnityEngine;

public class ShareScreen : MonoBehaviour
{
		bool visible = false;
		public GameObject donutModel;
		public static ShareScreen INSTANCE;
		
		public Texture2D image;
		
		void Start ()
		{
				INSTANCE = this;
		}

		void Update ()
		{		
		}

		public static void ShowScreen ()
		{
				INSTANCE.ShowShareScreen ();
		}

		void ShowShareScreen ()
		{		
				GUI_Share.show ();
				// Renaming ShowShareScreenComplete without updating this string breaks the link
				// between them.
				GUI_Drawer.showPosition (2, 0.5f, "ShowShareScreenComplete", this.gameObject, 0);				
		}

		void ShowShareScreenComplete ()
		{		

		}

		public static void BackToEditScreen ()
		{
				INSTANCE.backToEdit ();
		}

		void backToEdit ()
		{			
				GUI_Drawer.showPosition (0, 0.5f, "goToEdit", this.gameObject, 0);
		}

		void goToEdit ()
		{			
				visible = false;
				GUI_Share.hide ();
				
				ColorPixer.showColorPixer ();
		}

		public static void goToStartMenu ()
		{
				INSTANCE.backToStart ();
		}

		void backToStart ()
		{			
				GUI_Drawer.showPosition (0, 0.5f, "goToStart", this.gameObject, 0);
		}

		void goToStart ()
		{			
				visible = false;
				GUI_Share.hide ();				
				
				GUI_StartScreen.show ();
		}

		public static void addToGallery ()
		{
				INSTANCE.addImageToGallery ();
		}

		void addImageToGallery ()
		{

		}
}
