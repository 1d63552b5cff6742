// Stand-in for the Android Native plugin's dialogs: a dialog is printed and stays open until the
// host answers it (the script's "answer" line).
using System.Collections.Generic;
using UnityEngine;
using UnionAssets.FLE;

public enum AndroidDialogResult { POSITIVE, NEGATIVE }

public class AndroidDialog : EventDispatcher {
	private static List<AndroidDialog> open = new List<AndroidDialog>();

	private string objectName, methodName, yes;

	public static AndroidDialog Create(string objectName, string methodName, string title, string message, string yes, string no) {
		Player.Print("dialog", title + " | " + message + " | " + yes + " | " + no);
		AndroidDialog dialog = new AndroidDialog();
		dialog.objectName = objectName;
		dialog.methodName = methodName;
		dialog.yes = yes;
		open.Add(dialog);
		return dialog;
	}

	// Answers the most recently opened dialog; false when none is open.
	public static bool AnswerOpen(bool yes) {
		if (open.Count == 0)
			return false;
		AndroidDialog dialog = open[open.Count - 1];
		open.RemoveAt(open.Count - 1);
		dialog.dispatch("complete", (int)(yes ? AndroidDialogResult.POSITIVE : AndroidDialogResult.NEGATIVE));
		if (yes && !string.IsNullOrEmpty(dialog.objectName)) {
			GameObject target = GameObject.Find(dialog.objectName);
			if (target != null)
				target.SendMessage(dialog.methodName, dialog.yes);
		}
		return true;
	}
}

public static class AN_PoupsProxy {
	public static void showMessage(string title, string message) {
		Player.Print("dialog", title + " | " + message);
	}
}
