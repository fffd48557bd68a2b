// Builds the example's scenes in code, with every field set as the scene would set it.
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// The builder is set before each load because Engine.Load calls SceneBuilder, so a scene
	/// change the game asks for later is built here too.
	/// </summary>
	public static void Load(string name)
	{
		Engine.SceneBuilder = Build;
		Engine.Load(name);
	}

	/// <summary>
	/// Engine.Load runs this while Sync is held off, so every field set below is in place before
	/// any Awake or OnEnable runs; an unknown name builds nothing and leaves an empty scene.
	/// </summary>
	static void Build(string name)
	{
		switch (name)
		{
			case "LoadingScene-GamePlay": GamePlay(); break;
			case "LoadingScene-FreeMode": FreeMode(); break;
			case "ModeSelection": ModeSelection(); break;
			case "ColorPickerDemo": ColorPickerDemo(); break;
		}
	}

	/// <summary>
	/// The parent is set before the position, and position works in world space, so the position
	/// given is always world: Head at (0, 1.8, 0.3) under Dude at (0, 1, 0) ends with local (0,
	/// 0.8, 0.3).
	/// </summary>
	static GameObject Make(string name, Vector3 position = default, GameObject parent = null, string tag = "Untagged")
	{
		var g = new GameObject(name) { tag = tag };
		g.transform.parent = parent?.transform;
		g.transform.position = position;
		return g;
	}

	static void Box(GameObject g, Vector3 center, float size, bool isTrigger, float height = 0f)
	{
		// An existing box is reused, so calling Box twice on one object resizes it instead of
		// adding a second collider.
		var box = g.GetComponent<BoxCollider>() ?? g.AddComponent<BoxCollider>();
		box.center = center;
		// A height of 0 or less gives a cube; the player's 1 and 2 give a box 1 wide and deep and
		// 2 tall, and the Plane's 20 and 0.2 a 20 by 0.2 by 20 slab.
		box.size = new Vector3(size, height > 0f ? height : size, size);
		box.isTrigger = isTrigger;
	}

	/// <summary>
	/// Returns the AnimationController, whose controller and player fields lead to the rest; the
	/// joystick and touchpad objects are made at the top level, not under Dude.
	/// </summary>
	static AnimationController Player()
	{
		// At y = 1, the 2-tall box centred on the object has its bottom on the floor at y = 0.
		var dude = Make("Dude", new Vector3(0, 1, 0), null, "Player");
		var body = dude.AddComponent<Rigidbody>();
		Box(dude, Vector3.zero, 1f, false, 2f);
		var controller = dude.AddComponent<ThirdPersonController>();
		controller.target = body;
		controller.jumpSpeed = 5f;
		var animation = dude.AddComponent<AnimationController>();
		animation.target = dude.AddComponent<Animator>();
		animation.rigidbody = body;
		animation.controller = controller;
		animation.player = dude;
		var physics = dude.AddComponent<DudePhysicsHandling>();
		physics.anim = animation.target;
		physics.waterParticle = Make("WaterSplash", new Vector3(0, 0.2f, 0), dude);
		physics.waterParticle.AddComponent<ParticleSystem>();
		Box(Make("Head", new Vector3(0, 1.8f, 0.3f), dude), Vector3.zero, 0.5f, true);
		var blood = Make("Blood", new Vector3(0, 1.3f, 0.8f), dude);
		blood.AddComponent<ParticleSystem>();
		blood.AddComponent<particleHandling>();
		var mouth = Make("Mouth", new Vector3(0, 1.3f, 0.8f), dude);
		Box(mouth, Vector3.zero, 0.6f, true);
		mouth.AddComponent<preAnimalHunting>().Blood = blood;
		mouth.AddComponent<destroyingObjectScript>();
		Make("CNJoystickMovement").AddComponent<CNJoystick>();
		Make("Touchpad").AddComponent<CNTouchpad>();
		return animation;
	}

	static UIHandler Canvas(AnimationController player)
	{
		var canvas = Make("Canvas");
		var ui = canvas.AddComponent<UIHandler>();
		ui.player = player.controller;
		ui.animControllerScript = player;
		ui.HelpDialogue = Make("HelpDialogue", default, canvas);
		ui.PauseScreenDialogue = Make("PauseDialogue", default, canvas);
		ui.GameCompleteDialogue = Make("GameCompleteDialogue", default, canvas);
		ui.GameFailDialogue = Make("GameFailDialogue", default, canvas);
		return ui;
	}

	/// <summary>An NPC of the level, with its AI, sound and hunting-tagged child collider.</summary>
	static GameObject Npc<T>(string name, Vector3 position, string huntTag, GameObject level, GameObject player, Transform[] targets) where T : MonoBehaviour
	{
		var npc = Make(name, position, level);
		npc.AddComponent<T>();
		npc.AddComponent<Animator>();
		npc.AddComponent<AudioSource>();
		// Disabled before the load ends, so its OnEnable, which plays the sound, does not run
		// until the game enables it.
		npc.AddComponent<AudioController>().enabled = false;
		// NavigateToTarget is read right after T is added, so adding T must have brought one
		// (AddComponent adds RequireComponent types); otherwise navigate is null and the next line
		// throws.
		var navigate = npc.GetComponent<NavigateToTarget>();
		navigate.Player = player;
		navigate.Targets = targets;
		// A solid 1.5 cube centred 0.75 above the NPC, so its bottom is at the NPC's feet, tagged
		// with the hunt kind; the offset is added to the NPC's position because Make takes world
		// positions.
		Box(Make(name + "HuntBox", position + new Vector3(0, 0.75f, 0), npc, huntTag), Vector3.zero, 1.5f, false);
		return npc;
	}

	static void GamePlay()
	{
		var player = Player();
		var dude = player.gameObject;
		var ui = Canvas(player);
		// All four NPCs share these two waypoints.
		var targets = new[] { Make("Waypoint1", new Vector3(-80, 0, 60)).transform, Make("Waypoint2", new Vector3(-80, 0, -60)).transform };
		var level = Make("Level");
		level.AddComponent<ThisLevHandlingScript>().UiHandlerScript = ui;
		Npc<preyAnimalScript>("Deer", new Vector3(0, 0, 50), "Hunting_Prey", level, dude, targets);
		Npc<WanderingCharacterController>("Villager", new Vector3(80, 0, 0), "Hunting_Human", level, dude, targets);
		var wolf = Npc<EnemyAnimalScript>("Wolf", new Vector3(-80, 0, 0), "Hunting_Enemy", level, dude, targets);
		var wolfBar = Make("WolfHealthBar", new Vector3(-80, 3, 0), wolf);
		wolfBar.AddComponent<Slider>();
		wolf.GetComponent<EnemyAnimalScript>().HealthBarOfEnemyAnimal = wolfBar;
		Npc<preyAnimalScript>("SwimmingLady", new Vector3(0, 0, -55), "Hunting_SwimmingLady", level, dude, targets);

		// The bear has no Rigidbody, so its trigger box fires only when a body such as the
		// player's enters, since Physics.Step skips pairs without a body.
		var bear = Make("Bear", new Vector3(0, 0, -8));
		Box(bear, new Vector3(0, 1, 0), 4f, true);
		var health = bear.AddComponent<preHealth>();
		// The bear's bar hangs under the canvas, not under the bear.
		health.HealthBarOfPreyAnimals = Make("BearHealthBar", default, ui.gameObject).AddComponent<Slider>();
		health.Animalis = bear;
		health.Anim = bear.AddComponent<Animator>();
		health.HealthValue = 100;
		health.UiHandlerScript = ui;
		bear.AddComponent<AudioSource>();
		health.AudioControllerScript = bear.AddComponent<AudioController>();
		health.AudioControllerScript.enabled = false;

		// A 4-wide trigger: around z = -16 it spans -18 to -14, clear of the bear's -10 to -6.
		var home = Make("Home", new Vector3(0, 0, -16));
		Box(home, new Vector3(0, 1, 0), 4f, true);
		home.AddComponent<ReachedHome>().UIHandlerScript = ui;
		// A solid slab with no body spanning x -10 to 10 and z -60 to -40, under SwimmingLady at z
		// = -55.
		Box(Make("Plane", new Vector3(0, 0, -50)), Vector3.zero, 20f, false, 0.2f);

		var crate = Make("Crate", new Vector3(0, 1.5f, 14), null, "DestroyingObject");
		var crateBody = crate.AddComponent<Rigidbody>();
		// Physics.Step moves only non-kinematic bodies, so the crate hangs at y = 1.5.
		crateBody.isKinematic = true;
		crateBody.useGravity = false;
		Box(crate, Vector3.zero, 1f, false);
		crate.AddComponent<DestroyingObjectResetting>();
		Make("LevelSetup").AddComponent<DisableObjectsInThisLev>().ObjectsToDisable = new[] { Make("Rock", new Vector3(5, 0, 5)) };
	}

	static void FreeMode()
	{
		var player = Player();
		// A second handler on its own Controls object gets the same player references as the
		// canvas's UIHandler.
		var buttons = Make("Controls").AddComponent<UIHandlerr>();
		buttons.player = player.controller;
		buttons.animControllerScript = player;
		var canvas = Canvas(player).gameObject;
		var timer = canvas.AddComponent<DigitalTimer>();
		var bonus = canvas.AddComponent<FreeModeController>();
		timer.MaxTime = 3600;
		timer.TimerText = Make("TimerText", default, canvas).AddComponent<Text>();
		timer.FreeModeControllerScript = bonus;
		// The timer and the bonus controller point at each other; both links are set here, during
		// the load, before either script's Awake.
		bonus.DigitalTimerScript = timer;
		bonus.BonusUI = Make("BonusPanel", default, canvas);
		bonus.TextOfBonus = Make("BonusText", default, bonus.BonusUI).AddComponent<Text>();
	}

	static void ModeSelection()
	{
		var ads = Make("AdCalling").AddComponent<AdCallingTest>();
		// CoinText is a child of AdCalling.
		ads.TotalScore = Make("CoinText", default, ads.gameObject).AddComponent<Text>();
	}

	static void ColorPickerDemo()
	{
		// Cube and OtherCube share this one Material, and Renderer.material returns the shared
		// one, so a colour set on the cube shows on both.
		var shared = new Material { color = Color.red };
		var cube = Make("Cube", new Vector3(0, 0.5f, 0));
		cube.AddComponent<Renderer>().sharedMaterial = shared;
		cube.AddComponent<ObjectColor>();
		Make("OtherCube", new Vector3(2, 0.5f, 0)).AddComponent<Renderer>().sharedMaterial = shared;
		var particles = Make("Particles", new Vector3(-2, 1, 0));
		particles.AddComponent<ParticleSystem>();
		// The particles' tint is what Program's show reports after "tint".
		particles.AddComponent<Renderer>().material.SetColor("_TintColor", Color.blue);
		particles.AddComponent<PSColor>();
		// Each picker sends OnGetColor to its receiver at Start, and Program's pick command sets
		// both pickers at once.
		Make("CubePicker").AddComponent<ColorPicker>().receiver = cube;
		Make("ParticlePicker").AddComponent<ColorPicker>().receiver = particles;
		Make("DemoGUI").AddComponent<DemoGUI_ColorPickerDemo>();
	}
}
