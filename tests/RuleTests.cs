/*
 * Covers the edge cases behind the job tests: presses and calls that must act only once, the cap
 * of seven on UnLocked, the timer control calls, and the networks ShowAllAds reaches. PlayerPrefs
 * are set before or after Load, as each check needs.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules and branches the jobs rest on.</summary>
public class RuleTests : GameTest
{
	/// <summary>
	/// Finishing level 1 while 3 is unlocked changes nothing. Finishing level 6 with 7 unlocked
	/// also leaves 7, showing the cap.
	/// </summary>
	[Fact]
	public void GameCompleteUnlocksOnlyAfterTheNewestLevelAndAtMostSeven()
	{
		Load(GamePlay);
		var ui = Get<UIHandler>("Canvas");
		PlayerPrefs.SetInt("LevelNo", 1);
		PlayerPrefs.SetInt("UnLocked", 3);
		ui.GameComplete();
		Assert.Equal(3, PlayerPrefs.GetInt("UnLocked"));
		PlayerPrefs.SetInt("LevelNo", 6);
		PlayerPrefs.SetInt("UnLocked", 7);
		ui.GameComplete();
		Assert.Equal(7, PlayerPrefs.GetInt("UnLocked"));
	}

	/// <summary>
	/// Setting CurrentTime to 0 puts the timer at its end. Double calls must unlock only once (5 to
	/// 6) and log only one ad. At 7, the bonus unlocks nothing further.
	/// </summary>
	[Fact]
	public void BonusAndItsPlayButtonActOnceAndUnlockAtMostSeven()
	{
		PlayerPrefs.SetInt("UnLocked", 5);
		Load(FreeMode);
		var bonus = Get<FreeModeController>("Canvas");
		Get<DigitalTimer>("Canvas").CurrentTime = 0f;
		bonus.GiveBonus();
		bonus.GiveBonus();
		Assert.Equal(6, PlayerPrefs.GetInt("UnLocked"));
		Press("Canvas", "BonusPlayButtonOnClick");
		Press("Canvas", "BonusPlayButtonOnClick");
		Assert.Single(AdNetworks.Shown);
		PlayerPrefs.SetInt("UnLocked", 7);
		Load(FreeMode);
		Get<DigitalTimer>("Canvas").CurrentTime = 0f;
		Get<FreeModeController>("Canvas").GiveBonus();
		Assert.Equal(7, PlayerPrefs.GetInt("UnLocked"));
	}

	/// <summary>
	/// From level 6, next level sets LevelNo to 7 and loads LevelSelection. When LevelNo already
	/// equals UnLocked, LevelNo stays at 3.
	/// </summary>
	[Fact]
	public void NextLevelPastSixGoesToLevelSelectionAndStopsAtTheUnlockedLevel()
	{
		PlayerPrefs.SetInt("LevelNo", 6);
		PlayerPrefs.SetInt("UnLocked", 7);
		Load(GamePlay);
		Press("Canvas", "LeveUpButtonPressed");
		Wait(2f / 60f);
		Assert.Equal(7, PlayerPrefs.GetInt("LevelNo"));
		Assert.Equal("LevelSelection", Engine.SceneName);
		PlayerPrefs.SetInt("LevelNo", 3);
		PlayerPrefs.SetInt("UnLocked", 3);
		Load(GamePlay);
		Press("Canvas", "LeveUpButtonPressed");
		Assert.Equal(3, PlayerPrefs.GetInt("LevelNo"));
	}

	/// <summary>
	/// The window of 53 to 67 units per second allows frame jitter around the rate of 60.
	/// </summary>
	[Fact]
	public void TimerPausesResumesStopsAndResets()
	{
		Load(FreeMode);
		var timer = Get<DigitalTimer>("Canvas");
		timer.PauseTimer();
		float paused = timer.CurrentTime;
		Wait(1f);
		Assert.Equal(paused, timer.CurrentTime);
		timer.ResumeTimer();
		Wait(1f);
		Assert.InRange(timer.CurrentTime, paused - 67f, paused - 53f);
		timer.StopTimer();
		float stopped = timer.CurrentTime;
		Wait(1f);
		Assert.Equal(stopped, timer.CurrentTime);
		timer.ResetTimer();
		Assert.Equal(3600f, timer.CurrentTime);
	}

	/// <summary>
	/// The press at 1 s falls inside the first 1.5 s attack and is ignored, so nothing is attacking
	/// at 1.6 s. A press after that starts a new attack.
	/// </summary>
	[Fact]
	public void AttackPressWhileAttackingStartsNothing()
	{
		Load(GamePlay);
		Press("Canvas", "AttackButtonPressed");
		Wait(1f);
		Press("Canvas", "AttackButtonPressed");
		Wait(0.6f);
		Assert.False(ThirdPersonController.isAttacking);
		Press("Canvas", "AttackButtonPressed");
		Wait(1f);
		Assert.True(ThirdPersonController.isAttacking);
	}

	/// <summary>
	/// Only networks whose Test flag is true are called, and always in the order AdMob, Chartboost,
	/// Unity Ads.
	/// </summary>
	[Fact]
	public void ShowAllAdsAsksOnlyTheEnabledNetworks()
	{
		Load("ModeSelection");
		var ads = Get<AdCallingTest>("AdCalling");
		ads.TestChartboost = false;
		ads.ShowAllAds();
		Assert.Equal(new[] { "AdMob interstitial", "Unity Ads video" }, AdNetworks.Shown);
		AdNetworks.Shown.Clear();
		ads.TestAdMobInter = ads.TestUnityAds = false;
		ads.TestChartboost = true;
		ads.ShowAllAds();
		Assert.Equal(new[] { "Chartboost interstitial" }, AdNetworks.Shown);
	}

	/// <summary>
	/// Walking past the deer without attacking leaves it under Level. After the catch, SwimmingLady
	/// is placed 0.75 below the mouth. With the deer still held, the lady must stay under Level.
	/// </summary>
	[Fact]
	public void MouthTakesNothingWithoutAttackingNorASecondAnimalWhileCarrying()
	{
		Load(GamePlay);
		var deer = Find("Deer").transform;
		var mouth = Find("Mouth").transform;
		Drag(0, 1);
		Assert.True(WaitUntil(() => Dude.position.z > deer.position.z + 2f));
		Assert.Equal("Level", deer.parent.gameObject.name);
		Drag(0, -1);
		Assert.True(WaitUntil(() => { Press("Canvas", "AttackButtonPressed"); return deer.parent == mouth; }));
		Drag(0, 0);
		var lady = Find("SwimmingLady").transform;
		lady.position = mouth.position - new Vector3(0, 0.75f, 0);
		Wait(0.1f);
		Assert.True(ThirdPersonController.isAttacking);
		Assert.Equal(1, mouth.childCount);
		Assert.Equal("Level", lady.parent.gameObject.name);
	}

	/// <summary>
	/// Without killing the bear, 3.5 s at home exceeds the roughly 3 s completion delay, yet no
	/// dialog appears.
	/// </summary>
	[Fact]
	public void HomeStaysClosedUntilThePreyDies()
	{
		Load(GamePlay);
		Drag(0, -1);
		Assert.True(WaitUntil(() => Dude.position.z < -15f));
		Drag(0, 0);
		Wait(3.5f);
		Assert.False(Get<UIHandler>("Canvas").GameCompleteDialogue.activeSelf);
	}
}
