/*
 * Drives the game's scenes the way a player would, using the GameTest helpers. Each test loads a
 * scene, steers the Dude with the movement stick or sends button messages, and advances simulated
 * time with Wait or WaitUntil. It then checks components, PlayerPrefs, Time.timeScale and the
 * AdNetworks.Shown log. Timed behaviour is bracketed by two waits, one just before and one just
 * after the expected moment, so shifting any delay makes a test fail. Distances and z thresholds
 * depend on the fixed layout of the GamePlay scene, where pushing the stick up moves the Dude
 * toward +z.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Xunit;

/// <summary>One test a job of the jobs list, in its order.</summary>
public class JobTests : GameTest
{
	/// <summary>
	/// Full stick forward for 0.5 s sets the reference speed. Releasing must stop horizontal motion
	/// within 0.1 s. Full reverse must give a backward speed between 1 and half that reference. A
	/// sideways push only turns the Dude and does not move it.
	/// </summary>
	[Fact]
	public void StickMovesForwardBackwardSlowerTurnsAndStops()
	{
		Load(GamePlay);
		var body = Get<Rigidbody>("Dude");
		Drag(0, 1);
		Wait(0.5f);
		// Saved because the backward check below is bounded by it; for example, a forward speed of
		// 12 allows a backward speed of 1 to 6.
		float forwardSpeed = body.velocity.z;
		Assert.True(Dude.position.z > 3f && forwardSpeed > 10f);
		Drag(0, 0);
		Wait(0.1f);
		// The tuple comparison is exact, so any leftover drift after releasing the stick fails the
		// test.
		Assert.Equal((0f, 0f), (body.velocity.x, body.velocity.z));
		Drag(0, -1);
		Wait(0.5f);
		Assert.InRange(-body.velocity.z, 1f, forwardSpeed / 2f);
		Drag(1, 0);
		Wait(0.5f);
		Assert.True(Dude.forward.x > 0.8f);
		Assert.Equal((0f, 0f), (body.velocity.x, body.velocity.z));
	}

	/// <summary>
	/// Speed toggles between 2 and 0.8 on each press, and the check runs without any Wait, so the
	/// change must happen inside the message call itself.
	/// </summary>
	[Fact]
	public void WalkButtonsSwitchSpeed()
	{
		Load(GamePlay);
		var controller = Get<ThirdPersonController>("Dude");
		Assert.Equal(2f, controller.speed);
		Press("Canvas", "WalkButtonPressed");
		Assert.Equal(0.8f, controller.speed);
		Press("Canvas", "WalkButtonPressed");
		Assert.Equal(2f, controller.speed);
		// In FreeMode the same message goes to an object named Controls, not to Canvas.
		Load(FreeMode);
		Press("Controls", "WalkButtonPressed");
		Assert.Equal(0.8f, Get<ThirdPersonController>("Dude").speed);
	}

	/// <summary>
	/// onJump is hooked before the press so the callback can be observed. After 0.1 s the Dude must
	/// be airborne above y 1.1.
	/// </summary>
	[Fact]
	public void JumpLeavesTheGroundAndLands()
	{
		Load(GamePlay);
		var controller = Get<ThirdPersonController>("Dude");
		var animator = Get<Animator>("Dude");
		bool jumped = false;
		controller.onJump = () => jumped = true;
		Press("Canvas", "JumpButtonPressed");
		Wait(0.1f);
		Assert.True(jumped);
		Assert.False(controller.Grounded);
		Assert.True(Dude.position.y > 1.1f);
		// A second press in mid-air is followed by a check one frame later that the "jump" flag
		// still reads true.
		Press("Canvas", "JumpButtonPressed");
		Wait(1f / 60f);
		Assert.True(animator.GetBool("jump"));
		// Both the controller flag and the animator flag must clear before the landing checks,
		// which then allow 2 s to settle.
		Assert.True(WaitUntil(() => !controller.isJumping && !animator.GetBool("jump")));
		Wait(2f);
		Assert.True(controller.Grounded);
		// The precision argument compares after rounding to two decimal places.
		Assert.Equal(1f, Dude.position.y, 2);
	}

	/// <summary>
	/// The press is checked with no Wait in between, so isAttacking and the "attack" integer are
	/// set synchronously. The attack must end between 1.45 s and 1.55 s after the press.
	/// </summary>
	[Fact]
	public void AttackLastsOneAndAHalfSeconds()
	{
		Load(GamePlay);
		var animator = Get<Animator>("Dude");
		Press("Canvas", "AttackButtonPressed");
		Assert.True(ThirdPersonController.isAttacking);
		Assert.Equal(1, animator.GetInteger("attack"));
		Wait(1.45f);
		Assert.True(ThirdPersonController.isAttacking);
		Wait(0.1f);
		Assert.False(ThirdPersonController.isAttacking);
		Assert.Equal(0, animator.GetInteger("attack"));
	}

	/// <summary>
	/// The speed parameter must match the velocity's magnitude with y zeroed, to three decimals. A
	/// jump in place then gives non-zero vertical velocity but a speed of 0, so vertical motion is
	/// left out.
	/// </summary>
	[Fact]
	public void SpeedParameterIsTheHorizontalSpeed()
	{
		Load(GamePlay);
		var body = Get<Rigidbody>("Dude");
		var animator = Get<Animator>("Dude");
		Drag(0, 1);
		Wait(0.3f);
		Assert.True(animator.GetFloat("speed") > 1f);
		Assert.Equal(new Vector3(body.velocity.x, 0, body.velocity.z).magnitude, animator.GetFloat("speed"), 3);
		Drag(0, 0);
		Press("Canvas", "JumpButtonPressed");
		Wait(0.1f);
		Assert.True(body.velocity.y != 0f);
		Assert.Equal(0f, animator.GetFloat("speed"));
	}

	/// <summary>
	/// Walking backward sets InWater and shows the splash somewhere between z -41 and -39. Walking
	/// forward again keeps both on until z 12 to 15, where another contact clears them.
	/// </summary>
	[Fact]
	public void WaterPlaneSetsInWaterAndOtherContactsClearIt()
	{
		Load(GamePlay);
		var animator = Get<Animator>("Dude");
		var splash = Get<DudePhysicsHandling>("Dude").waterParticle;
		Assert.False(splash.activeSelf);
		Drag(0, -1);
		Assert.True(WaitUntil(() => animator.GetBool("InWater")));
		Assert.True(splash.activeSelf);
		Assert.InRange(Dude.position.z, -41f, -39f);
		Drag(0, 1);
		Assert.True(WaitUntil(() => !animator.GetBool("InWater")));
		Assert.False(splash.activeSelf);
		Assert.InRange(Dude.position.z, 12f, 15f);
	}

	/// <summary>
	/// The deer's distance and NavMesh destination are captured 0.3 s after it starts running. In
	/// the next 0.7 s it must gain over 3 units, and its destination must move further along +z.
	/// Once it stops running, its agent speed must be back at 1.5.
	/// </summary>
	[Fact]
	public void PreyRunsFromThePlayerAndCalmsWhenItLeaves()
	{
		Load(GamePlay);
		var deer = Find("Deer").transform;
		var animator = deer.GetComponent<Animator>();
		Drag(0, 1);
		Assert.True(WaitUntil(() => animator.GetBool("IsRunning")));
		Wait(0.3f);
		Drag(0, 0);
		float distance = Vector3.Distance(deer.position, Dude.position);
		Vector3 destination = deer.GetComponent<NavMeshAgent>().destination;
		Wait(0.7f);
		Assert.True(Vector3.Distance(deer.position, Dude.position) > distance + 3f);
		Assert.True(deer.GetComponent<NavMeshAgent>().destination.z > destination.z);
		Assert.True(WaitUntil(() => !animator.GetBool("IsRunning")));
		Assert.Equal(1.5f, deer.GetComponent<NavMeshAgent>().speed);
	}

	/// <summary>
	/// The agent and both movement scripts start disabled. Turning to face +x and then walking in
	/// must enable the agent. The villager must then gain over 2 units in 0.5 s while running, and
	/// stop running later.
	/// </summary>
	[Fact]
	public void WanderingPersonStaysStillUntilThePlayerComes()
	{
		Load(GamePlay);
		var villager = Find("Villager").transform;
		var agent = villager.GetComponent<NavMeshAgent>();
		Assert.False(agent.enabled || villager.GetComponent<AutoAnimateNPC>().enabled || villager.GetComponent<NavigateToTarget>().enabled);
		Drag(1, 0);
		Assert.True(WaitUntil(() => Dude.forward.x > 0.999f));
		Drag(0, 1);
		Assert.True(WaitUntil(() => agent.enabled));
		Wait(0.3f);
		Drag(0, 0);
		float distance = Vector3.Distance(villager.position, Dude.position);
		Wait(0.5f);
		Assert.True(Vector3.Distance(villager.position, Dude.position) > distance + 2f);
		Assert.True(villager.GetComponent<Animator>().GetBool("IsRunning"));
		Assert.True(WaitUntil(() => !villager.GetComponent<Animator>().GetBool("IsRunning")));
	}

	/// <summary>
	/// The wolf's health bar appearing marks the player entering its zone. While it shows, the wolf
	/// must close over 2 units in 0.5 s. Backing away for up to 20 s must hide the bar, stop the
	/// running, and send the agent exactly to Waypoint1's position.
	/// </summary>
	[Fact]
	public void EnemyHuntsThePlayerWhileInsideItsZone()
	{
		Load(GamePlay);
		var wolf = Find("Wolf").transform;
		var bar = wolf.GetComponent<EnemyAnimalScript>().HealthBarOfEnemyAnimal;
		Assert.False(bar.activeSelf);
		Drag(-1, 0);
		Assert.True(WaitUntil(() => Dude.forward.x < -0.999f));
		Drag(0, 1);
		Assert.True(WaitUntil(() => bar.activeSelf));
		Drag(0, 0);
		float distance = Vector3.Distance(wolf.position, Dude.position);
		Wait(0.5f);
		Assert.True(Vector3.Distance(wolf.position, Dude.position) < distance - 2f);
		Assert.True(wolf.GetComponent<Animator>().GetBool("IsRunning"));
		Drag(0, -1);
		Assert.True(WaitUntil(() => !bar.activeSelf, 20f));
		Drag(0, 0);
		Wait(0.1f);
		Assert.False(wolf.GetComponent<Animator>().GetBool("IsRunning"));
		Assert.Equal(Find("Waypoint1").transform.position, wolf.GetComponent<NavMeshAgent>().destination);
	}

	/// <summary>
	/// Attack is pressed on every frame of the WaitUntil, so an attack is already under way
	/// whenever the mouth reaches the deer.
	/// </summary>
	[Fact]
	public void AttackingMouthCatchesAndCarriesThePrey()
	{
		Load(GamePlay);
		var deer = Find("Deer");
		var mouth = Find("Mouth");
		Drag(0, 1);
		Assert.True(WaitUntil(() => { Press("Canvas", "AttackButtonPressed"); return deer.transform.parent == mouth.transform; }));
		Drag(0, 0);
		Wait(0.05f);
		// The chain yields null only if all four lookups return null. The cast gives the chain the
		// common Component type that NavMeshAgent also fits.
		Assert.Null(deer.GetComponent<preyAnimalScript>() ?? deer.GetComponent<AutoAnimateNPC>() ?? (Component)deer.GetComponent<NavigateToTarget>() ?? deer.GetComponent<NavMeshAgent>());
		Assert.False(deer.GetComponent<BoxCollider>().enabled);
		Assert.True(deer.GetComponent<AudioController>().enabled && deer.GetComponent<AudioSource>().isPlaying);
		Assert.True(mouth.GetComponent<preAnimalHunting>().Blood.activeSelf);
		Assert.Equal(-0.73f, deer.transform.localPosition.y, 3);
		// The deer must still exist 2.25 s after the catch (0.05 + 2.2) and be gone by 2.65 s.
		Wait(2.2f);
		Assert.NotNull(Find("Deer"));
		Wait(0.4f);
		Assert.Null(Find("Deer"));
	}

	/// <summary>Walks backwards into the bear's trigger and attacks until it dies.</summary>
	static preHealth KillTheBear()
	{
		// Stops with Head past z -7 and checks full health of 100, so callers can measure the
		// damage from a known start. The 0.1 s after the press lets the hit land before the health
		// is read.
		var health = Get<preHealth>("Bear");
		Drag(0, -1);
		Assert.True(WaitUntil(() => Find("Head").transform.position.z < -7f));
		Drag(0, 0);
		Wait(0.05f);
		Assert.Equal(100f, health.HealthBarOfPreyAnimals.value);
		Press("Canvas", "AttackButtonPressed");
		Wait(0.1f);
		return health;
	}

	/// <summary>
	/// Health must fall to between 50 and 95, in whole steps of HealthDecreasingValue; a bar at 80
	/// with a step of 10 gives 20 % 10 = 0. At 0.7 s after the press the bear must be dead, its bar
	/// hidden and the way home open. The bear must still exist then and be gone 3 s later.
	/// </summary>
	[Fact]
	public void AttackedPreyLosesHealthDiesAndOpensTheWayHome()
	{
		Load(GamePlay);
		var health = KillTheBear();
		float value = health.HealthBarOfPreyAnimals.value;
		Assert.InRange(value, 50f, 95f);
		Assert.Equal(0f, (100f - value) % health.HealthDecreasingValue);
		Wait(0.6f);
		Assert.True(health.Anim.GetBool("IsDead"));
		Assert.True(health.GetComponent<AudioSource>().isPlaying);
		Assert.False(health.HealthBarOfPreyAnimals.gameObject.activeSelf);
		Assert.True(ReachedHome.HomeEntringCheck);
		Assert.NotNull(Find("Bear"));
		Wait(3f);
		Assert.Null(Find("Bear"));
	}

	/// <summary>
	/// With every NPC destroyed, the Level object must be empty after 6 s. Since LevelNo 2 is just
	/// below UnLocked 3, completion raises UnLocked to 4 and logs an AdMob interstitial.
	/// </summary>
	[Fact]
	public void EmptyLevelCompletesAndUnlocksTheNext()
	{
		Load(GamePlay);
		PlayerPrefs.SetInt("LevelNo", 2);
		PlayerPrefs.SetInt("UnLocked", 3);
		foreach (var npc in new[] { "Deer", "Villager", "Wolf", "SwimmingLady" }) Object.Destroy(Find(npc));
		Wait(6f);
		Assert.Equal(0, Find("Level").transform.childCount);
		Assert.True(Get<UIHandler>("Canvas").GameCompleteDialogue.activeSelf);
		Assert.Equal(0.0001f, Time.timeScale);
		Assert.Equal(4, PlayerPrefs.GetInt("UnLocked"));
		Assert.Contains("AdMob interstitial", AdNetworks.Shown);
	}

	/// <summary>
	/// The 4 s wait outlasts the bear's removal in the previous test. Reaching home clears
	/// HomeEntringCheck at once. The complete dialog must appear between 2.8 s and 3.1 s after
	/// arrival.
	/// </summary>
	[Fact]
	public void EnteringHomeOnceTheWayIsOpenCompletesTheLevel()
	{
		Load(GamePlay);
		var ui = Get<UIHandler>("Canvas");
		KillTheBear();
		Wait(4f);
		Drag(0, -1);
		Assert.True(WaitUntil(() => Dude.position.z < -14f));
		Drag(0, 0);
		Assert.False(ReachedHome.HomeEntringCheck);
		Wait(2.8f);
		Assert.False(ui.GameCompleteDialogue.activeSelf);
		Wait(0.3f);
		Assert.True(ui.GameCompleteDialogue.activeSelf);
	}

	/// <summary>
	/// The crate must rest at y 0.5 after 1 s. It stays dynamic at 14.8 s and is frozen, with
	/// gravity off, by 15.2 s.
	/// </summary>
	[Fact]
	public void TouchedBreakableFallsAndFreezes15SecondsLater()
	{
		Load(GamePlay);
		var crate = Get<Rigidbody>("Crate");
		Drag(0, 1);
		Assert.True(WaitUntil(() => !crate.isKinematic));
		Drag(0, 0);
		Assert.True(crate.useGravity);
		Wait(1f);
		Assert.Equal(0.5f, crate.transform.position.y, 2);
		Wait(13.8f);
		Assert.False(crate.isKinematic);
		Wait(0.4f);
		Assert.True(crate.isKinematic);
		Assert.False(crate.useGravity);
	}

	[Fact]
	public void LevelSetupDestroysItsListedObjects()
	{
		// Scenes.Load is called directly, skipping Load's 0.05 s wait, so the Rock can be seen
		// before its first frame runs.
		Scenes.Load(GamePlay);
		Assert.NotNull(Find("Rock"));
		Wait(1f / 60f);
		Assert.Null(Find("Rock"));
	}

	/// <summary>
	/// The blood effect is switched on by hand, and the test checks that it hides between 4.9 s and
	/// 5.1 s later.
	/// </summary>
	[Fact]
	public void EffectStartsHiddenAndHidesFiveSecondsAfterEachActivation()
	{
		Load(GamePlay);
		var blood = Get<preAnimalHunting>("Mouth").Blood;
		Assert.False(blood.activeSelf);
		blood.SetActive(true);
		Wait(4.9f);
		Assert.True(blood.activeSelf);
		Wait(0.2f);
		Assert.False(blood.activeSelf);
	}

	/// <summary>
	/// Pause sets timeScale to 0.001 and help sets it to 0.0001. Only the final resume is checked
	/// for restoring 1. Exactly two ad entries are logged across the whole sequence.
	/// </summary>
	[Fact]
	public void PauseHelpAndResume()
	{
		Load(GamePlay);
		var ui = Get<UIHandler>("Canvas");
		Press("Canvas", "PauseButtonPressed");
		Assert.True(ui.PauseScreenDialogue.activeSelf);
		Assert.Equal(0.001f, Time.timeScale);
		Press("Canvas", "ResumeButtonPressed");
		Assert.False(ui.PauseScreenDialogue.activeSelf);
		Press("Canvas", "HelpDialogueInGamePlayButtonPressed");
		Assert.True(ui.HelpDialogue.activeSelf);
		Assert.Equal(0.0001f, Time.timeScale);
		Press("Canvas", "ResumeButtonPressed");
		Assert.False(ui.HelpDialogue.activeSelf);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(2, AdNetworks.Shown.Count);
	}

	/// <summary>
	/// Each row gives the start scene, the button message and the scene it must load. timeScale is
	/// lowered first so the test can check that the button restores 1. NotSame proves a fresh scene
	/// even when the name is unchanged.
	/// </summary>
	[Theory]
	[InlineData(GamePlay, "RestartButtonPressed", GamePlay)]
	[InlineData(GamePlay, "HomeButtonPressed", "LevelSelection")]
	[InlineData(FreeMode, "RestartButtonPressedInFreeMode", FreeMode)]
	[InlineData(FreeMode, "HomeButtonPressedInFreeMode", "ModeSelection")]
	public void RestartAndHomeLoadTheirScenes(string scene, string button, string loaded)
	{
		Load(scene);
		var oldCanvas = Find("Canvas");
		Time.timeScale = 0.001f;
		Press("Canvas", button);
		Wait(1f / 60f);
		Assert.Equal(loaded, Engine.SceneName);
		Assert.NotSame(oldCanvas, Find("Canvas"));
		Assert.Single(AdNetworks.Shown);
		Assert.Equal(1f, Time.timeScale);
	}

	/// <summary>
	/// A second press in the same scene leaves LevelNo at 3. After the reload, one press raises it
	/// to 4, so the once-only rule lasts per scene.
	/// </summary>
	[Fact]
	public void NextLevelRaisesLevelNoOncePerScene()
	{
		PlayerPrefs.SetInt("LevelNo", 2);
		PlayerPrefs.SetInt("UnLocked", 5);
		Load(GamePlay);
		Time.timeScale = 0.0001f;
		Press("Canvas", "LeveUpButtonPressed");
		Press("Canvas", "LeveUpButtonPressed");
		Assert.Equal(3, PlayerPrefs.GetInt("LevelNo"));
		Assert.Equal(1f, Time.timeScale);
		Wait(2f / 60f);
		Assert.Equal(GamePlay, Engine.SceneName);
		Press("Canvas", "LeveUpButtonPressed");
		Assert.Equal(4, PlayerPrefs.GetInt("LevelNo"));
	}

	/// <summary>
	/// Time running out shows the fail dialog, sets timeScale to 0.001 and logs a single AdMob
	/// interstitial.
	/// </summary>
	[Fact]
	public void TimeOverShowsTheFailDialog()
	{
		Load(GamePlay);
		Press("Canvas", "TimeOver");
		Assert.True(Get<UIHandler>("Canvas").GameFailDialogue.activeSelf);
		Assert.Equal(0.001f, Time.timeScale);
		Assert.Equal(new[] { "AdMob interstitial" }, AdNetworks.Shown);
	}

	/// <summary>
	/// The pause test shows the timer dropping about 60 units per real second. So StartTimer(120)
	/// runs out between the 1.9 s and 2.1 s checks. There the bonus unlocks level 3's successor,
	/// raising UnLocked from 3 to 4, and its play button starts level 3.
	/// </summary>
	[Fact]
	public void TimerCountsDownToTheBonusWhosePlayButtonStartsTheLevel()
	{
		PlayerPrefs.SetInt("UnLocked", 3);
		Load(FreeMode);
		var timer = Get<DigitalTimer>("Canvas");
		Assert.Equal("01:00", Get<Text>("TimerText").text);
		Wait(1f);
		Assert.Equal("00:59", Get<Text>("TimerText").text);
		timer.StartTimer(120f);
		Wait(1.9f);
		Assert.Null(Find("BonusPanel"));
		Wait(0.2f);
		Assert.Equal("Congratulations! your 3 Level Has Been Unlocked.Do You Want To Play?", Get<Text>("BonusText").text);
		Assert.Equal(4, PlayerPrefs.GetInt("UnLocked"));
		Assert.Equal(0.0001f, Time.timeScale);
		Press("Canvas", "BonusPlayButtonOnClick");
		Assert.Equal(3, PlayerPrefs.GetInt("LevelNo"));
		Assert.Equal(1f, Time.timeScale);
		Assert.Single(AdNetworks.Shown);
		Wait(1f / 60f);
		Assert.Equal(GamePlay, Engine.SceneName);
	}

	/// <summary>
	/// Starting from 5 coins, rewards of 10, 20 and 30 give 65. The label only shows the new total
	/// after one frame.
	/// </summary>
	[Fact]
	public void RewardsAddToTheSavedCoinsShownOnScreen()
	{
		PlayerPrefs.SetInt("TotalEarnedCoins", 5);
		Load("ModeSelection");
		Assert.Equal("5", Get<Text>("CoinText").text);
		TotalEarnedCoins.CoinsRewardedAfterAd(10);
		TotalEarnedCoins.CoinsRewardedAfterGameComplete(20);
		TotalEarnedCoins.CoinsRewardedAfterFreePlay(30);
		Wait(1f / 60f);
		Assert.Equal("65", Get<Text>("CoinText").text);
	}

	/// <summary>
	/// The log must list one entry per press, in press order. The coin total must equal exactly two
	/// RewardedVideoCoins awards. ShowAllAds then logs one entry each for AdMob, Chartboost and
	/// Unity Ads.
	/// </summary>
	[Fact]
	public void AdButtonsReachTheirNetworks()
	{
		Load("ModeSelection");
		foreach (var button in new[] { "ShowBackToMainMenuAd", "ShowGameCompleteAd", "ShowGameFailAd", "ShowAdmobIntestetial", "ShowChartboost",
			"ShowChartboostRewardedVideo", "ShowUnityAds", "UnityCoinsRewardedVideo", "ShowBanner" })
			Press("AdCalling", button);
		Assert.True(AdMob.BannerShowing);
		Press("AdCalling", "HideBanner");
		Assert.False(AdMob.BannerShowing);
		Assert.Equal(new[] { "AdMob interstitial", "AdMob interstitial", "AdMob interstitial", "AdMob interstitial", "Chartboost interstitial",
			"Chartboost rewarded video", "Unity Ads video", "Unity Ads rewardedVideo", "AdMob banner" }, AdNetworks.Shown);
		Assert.Equal(2 * AdInitializer.RewardedVideoCoins, PlayerPrefs.GetInt("TotalEarnedCoins"));
		AdNetworks.Shown.Clear();
		Press("AdCalling", "ShowAllAds");
		Assert.Equal(new[] { "AdMob interstitial", "Chartboost interstitial", "Unity Ads video" }, AdNetworks.Shown);
	}

	/// <summary>
	/// Picking green recolours Cube and the particles' _TintColor, while OtherCube keeps red. Both
	/// GUI labels must be drawn 180 pixels left of the screen's right edge.
	/// </summary>
	[Fact]
	public void PickedColourRecolorsTheReceivers()
	{
		Load("ColorPickerDemo");
		Assert.Equal(Color.red, Get<ColorPicker>("CubePicker").CurrentColor);
		Assert.Equal(Color.blue, Get<ColorPicker>("ParticlePicker").CurrentColor);
		var green = new Color(0, 1, 0);
		Get<ColorPicker>("CubePicker").Pick(green);
		Get<ColorPicker>("ParticlePicker").Pick(green);
		Assert.Equal(green, Get<Renderer>("Cube").material.color);
		Assert.Equal(Color.red, Get<Renderer>("OtherCube").material.color);
		Assert.Equal(green, Get<Renderer>("Particles").material.GetColor("_TintColor"));
		Assert.Equal(new[] { Screen.width - 180f, Screen.width - 180f }, GUI.Labels.Select(l => l.position.x));
	}
}
