/*
 * Detects a first launch and an app upgrade from stored preferences, grants an upgrade bonus, and
 * scales coordinates laid out for a 768x1024 screen to the current screen size.
 */
using System;
using System.IO;
using UnityEngine;

public class Settings : MonoBehaviour
{
		public static int VERSION = 2;
		public static bool FIRST_RUN = true;
		public static bool NEW_VERSION = false;
		public static bool BONUS = false;

		public const bool SHARE_ENABLED = false;

		private const float INIT_WIDTH = 768;
		private const float INIT_HEIGHT = 1024;

		public static void GetSettings ()
		{
				CheckFirstRun ();

				// A missing "VER" key reads as -1, so a fresh install only stores the version; a
				// stored older value, e.g. 1 < 2, sets NEW_VERSION.
				if (PlayerPrefs.GetInt ("VER", -1) < VERSION) {
						if (PlayerPrefs.GetInt ("VER", -1) != -1) {
								NEW_VERSION = true;
						}						
						PlayerPrefs.SetInt ("VER", VERSION);
				}

				if (FIRST_RUN == true) {
						GA.API.Design.NewEvent ("FIRST_RUN: " + VERSION);
				}

				if (NEW_VERSION) {
						Stars_Settings.AddSpecialBonus (400);
						AndroidDialog.Create (String.Empty, String.Empty, "FREE BONUS FOR YOU!", "You get 400 stars more for keeping the app updated!", "OK", String.Empty);
						GA.API.Design.NewEvent ("NEW_VERSION: " + VERSION);
				}

				Debug.Log ("FIRST_RUN " + FIRST_RUN + " NEW_VERSION " + NEW_VERSION);
		}

		public static void CheckFirstRun ()
		{
				// The flag is read before being cleared, so FIRST_RUN is true only on the launch
				// that finds no stored key.
				FIRST_RUN = PlayerPrefsX.GetBool ("FIRST_RUN", true);				
				PlayerPrefsX.SetBool ("FIRST_RUN", false);
		}

		public static int GetXPosition (float pos)
		{
				// Example: with Screen.width 1536, pos 100 gives 100*1536/768 = 200; the cast
				// truncates fractions.
				return (int)(pos * Screen.width / INIT_WIDTH); //scale according to width
		}

		public static int GetYPosition (float pos)
		{
				return (int)(pos * Screen.height / INIT_HEIGHT); //scale according to height
		}

		public static int ScaleX (float size)
		{
				return (int)(size * Screen.width / INIT_WIDTH); //scale according to width
		}

		public static int ScaleY (float size)
		{
				return (int)(size * Screen.height / INIT_HEIGHT); //scale according to height
		}
}
