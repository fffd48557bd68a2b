using UnityEngine.Advertisements;

/// <summary>
/// The game's ad calls: the screens show an AdMob interstitial; each network's call goes to that
/// network, and a rewarded video watched to the end credits RewardedVideoCoins.
/// </summary>
public static class AdInitializer {
	public const int RewardedVideoCoins = 50;

	public static void ShowBackToMainMenuScreenAdd(){
		ShowAdmobIntestetial ();
	}

	public static void ShowGameCompleteScreenAdd(){
		ShowAdmobIntestetial ();
	}

	public static void ShowGameFaillScreenAdd(){
		ShowAdmobIntestetial ();
	}

	public static void ShowGamePausedAdd(){
		ShowAdmobIntestetial ();
	}

	public static void ShowGamePlayStartAdd(){
		ShowAdmobIntestetial ();
	}

	public static void ShowAdmobIntestetial(){
		AdMob.ShowInterstitial ();
	}

	public static void ShowChartboost(){
		Chartboost.ShowInterstitial ();
	}

	public static void ShowChartboostRewardedVideo(){
		Chartboost.ShowRewardedVideo (watched => {
			if (watched) {
				TotalEarnedCoins.CoinsRewardedAfterAd (RewardedVideoCoins);
			}
		});
	}

	public static void ShowUnityAds(){
		Advertisement.Show ("video");
	}

	public static void ShowUnityAdIncentivized(){
		Advertisement.Show ("rewardedVideo", result => {
			if (result == ShowResult.Finished) {
				TotalEarnedCoins.CoinsRewardedAfterAd (RewardedVideoCoins);
			}
		});
	}

	public static void ShowBannerView(){
		AdMob.ShowBanner ();
	}

	public static void HideBannerView(){
		AdMob.HideBanner ();
	}
}
