// Stand-in for the touch-controls package's joystick and touchpad: no touch screen; the host sets
// the drag.
using UnityEngine;

public class TouchControl : MonoBehaviour
{
	Vector2 drag;

	/// <summary>The current drag, each axis from -1 to 1; (0, 0) releases the control.</summary>
	public Vector2 Drag
	{
		get { return drag; }
		set { drag = new Vector2(Mathf.Clamp(value.x, -1f, 1f), Mathf.Clamp(value.y, -1f, 1f)); }
	}

	public float GetAxis(string axisName)
	{
		return axisName == "Horizontal" ? drag.x : axisName == "Vertical" ? drag.y : 0f;
	}
}

public class CNJoystick : TouchControl { }

public class CNTouchpad : TouchControl { }
