// Stand-in for Unity's UI (Text, Slider), scene loading (SceneManager) and navigation
// (NavMeshAgent) modules, and the empty namespace of the DOTween tweening package that
// ReachedHome imports and does not use.
using UnityEngine;

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}

	public class Slider : Component
	{
		float current;
		public float minValue;
		public float maxValue = 1f;
		public float value { get { return current; } set { current = Mathf.Clamp(value, minValue, maxValue); } }
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>The scene is cleared at the end of the frame and the host builds the named one.</summary>
		public static void LoadScene(string sceneName) { Engine.LoadScene(sceneName); }
	}
}

namespace UnityEngine.AI
{
	/// <summary>No navigation mesh: while enabled, the agent walks straight at its destination.</summary>
	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		Vector3? target;

		public Vector3 destination
		{
			get { return target ?? transform.position; }
			set { target = value; }
		}

		void Update()
		{
			Vector3 way = destination - transform.position;
			way.y = 0f;
			float step = speed * Time.deltaTime;
			transform.position += way.magnitude <= step ? way : way.normalized * step;
		}
	}
}

namespace DG.Tweening
{
}
