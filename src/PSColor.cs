/*
 * Lets the color picker set and read this particle system's tint through the material's _TintColor
 * property.
 */
using UnityEngine;

public class PSColor : MonoBehaviour {

	void OnSetColor (Color color)
	{
		GetComponent<ParticleSystem>().GetComponent<Renderer>().material.SetColor("_TintColor", color);
	}
	
	void OnGetColor (ColorPicker picker)
	{
		picker.NotifyColor (GetComponent<ParticleSystem>().GetComponent<Renderer>().material.GetColor("_TintColor"));
	}
}
