/*
 * Each GUI pass draws two 12-point text labels in the top-right corner of the screen, using a copy
 * of the skin's label style.
 */
using UnityEngine;

public class DemoGUI_ColorPickerDemo : MonoBehaviour {

	void Start () {
	
	}

	void OnGUI () {

		GUIStyle style = new GUIStyle (GUI.skin.label);
		style.fontSize = 12;

		GUI.Label (new Rect (Screen.width - 180, 10, 180, 80), "Copyright (C) Alex Sample", style);
		GUI.Label (new Rect (Screen.width - 180, 30, 180, 80), "Website http://colorpicker.example", style);

	}
}
