/*
 * Shows the coin total saved under "TotalEarnedCoins" in a UI text and passes each public call on
 * to a static method of AdInitializer. The total is read in Start and again every frame, so a
 * value saved elsewhere shows up without a reload.
 */
using UnityEngine;
using UnityEngine.UI;

public class AdCallingTest : MonoBehaviour 
{

	public Text TotalScore;
	int Score;

	public bool TestAdMobInter = true;
	public bool TestChartboost = true;
	public bool TestUnityAds = true;

	void Start()
	{


		// PlayerPrefs.GetInt gives 0 when the key has never been saved, so a fresh install shows
		// "0".
		Score = PlayerPrefs.GetInt("TotalEarnedCoins");
		TotalScore.text = Score.ToString();


	}

	public void ShowBackToMainMenuAd()
	{

		AdInitializer.ShowBackToMainMenuScreenAdd();

	}

	public void ShowGameCompleteAd()
	{

		AdInitializer.ShowGameCompleteScreenAdd();

	}

	public void ShowGameFailAd()
	{

		AdInitializer.ShowGameFaillScreenAdd();

	}

	public void ShowAdmobIntestetial()
	{

		AdInitializer.ShowAdmobIntestetial();
	}

	public void ShowChartboost()
	{
		AdInitializer.ShowChartboost ();
	}

	public void ShowChartboostRewardedVideo()
	{
		AdInitializer.ShowChartboostRewardedVideo ();
	}


	//Show Unity Ad
	public void ShowUnityAds()
	{

		AdInitializer.ShowUnityAds ();

	}

	public void UnityCoinsRewardedVideo()
	{

		AdInitializer.ShowUnityAdIncentivized ();
	}

	public void ShowBanner()
	{

		AdInitializer.ShowBannerView ();

	}

	public void HideBanner()
	{

		AdInitializer.HideBannerView ();
	}

	/// <summary>
	/// Each flag chooses whether that network is asked for an ad; with all three true, AdMob,
	/// Chartboost and Unity are called in that order.
	/// </summary>
	public void ShowAllAds()
	{
		if (TestAdMobInter) 
		{
			AdInitializer.ShowAdmobIntestetial ();
		}

		if (TestChartboost) 
		{
			AdInitializer.ShowChartboost ();
		}

		if (TestUnityAds) 
		{
			AdInitializer.ShowUnityAds ();
		}
	}

	void Update()
	{
		Score = PlayerPrefs.GetInt("TotalEarnedCoins");
		TotalScore.text = Score.ToString();
	}
}
