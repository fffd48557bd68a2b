using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Loads the example's scenes and drives them as a player would; static state is reset for each test.</summary>
public abstract class GameTest
{
	protected const string GamePlay = "LoadingScene-GamePlay", FreeMode = "LoadingScene-FreeMode";

	protected GameTest()
	{
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1f;
		ThirdPersonController.isAttacking = false;
		ReachedHome.HomeEntringCheck = false;
		AdNetworks.Shown.Clear();
	}

	protected static void Load(string scene)
	{
		Scenes.Load(scene);
		Wait(0.05f);
	}

	protected static void Wait(float seconds) { Engine.Run(seconds); }

	protected static GameObject Find(string name) { return GameObject.Find(name); }

	protected static T Get<T>(string name) where T : class { return Find(name).GetComponent<T>(); }

	protected static void Press(string name, string method) { Find(name).SendMessage(method); }

	protected static void Drag(float x, float y, string control = "CNJoystickMovement")
	{
		Get<TouchControl>(control).Drag = new Vector2(x, y);
	}

	/// <summary>Runs frames until the condition holds, for at most the given seconds.</summary>
	protected static bool WaitUntil(System.Func<bool> condition, float seconds = 10f)
	{
		for (int i = 0; i < seconds * 60 && !condition(); i++) Engine.Frame();
		return condition();
	}

	protected static Transform Dude { get { return Find("Dude").transform; } }
}
