// Stand-in for the iOS native share plugin: a native call that only an iOS player has.
using System.Runtime.InteropServices;

public class LSNativeCall {
	[DllImport ("__Internal")]
	public static extern void ShowUIActivityVC(string text, byte[] image, uint length, int x);
}
