// Stand-in for the colour picker package's ColorPicker: no colour wheel is drawn; the host picks.
using UnityEngine;

public class ColorPicker : MonoBehaviour
{
	public GameObject receiver;
	public Color CurrentColor;

	void Start()
	{
		receiver.SendMessage("OnGetColor", this);
	}

	public void NotifyColor(Color color)
	{
		CurrentColor = color;
	}

	public void Pick(Color color)
	{
		CurrentColor = color;
		receiver.SendMessage("OnSetColor", color);
	}
}
