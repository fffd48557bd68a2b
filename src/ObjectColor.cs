using UnityEngine;

public class ObjectColor : MonoBehaviour
{
	Material mat;

	void OnSetColor (Color color)
	{
		// Copying sharedMaterial first keeps the change off every other renderer sharing that
		// asset. The copy is made once and reused by later picks.
		if (mat == null) mat = new Material (GetComponent<Renderer>().sharedMaterial);
		mat.color = color;
		GetComponent<Renderer>().material = mat;
	}

	void OnGetColor (ColorPicker picker)
	{
		// Reports this renderer's own material colour back to the picker.
		picker.NotifyColor (GetComponent<Renderer> ().material.color);
	}
}
