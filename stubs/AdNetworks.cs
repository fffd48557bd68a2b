// Stand-ins for the AdMob, Chartboost and Unity Ads services: no ad is fetched or shown. Each
// request is logged and kept in AdNetworks.Shown; a rewarded video reports it was watched to the
// end, since no one is there to skip it.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class AdNetworks
{
	public static readonly List<string> Shown = new List<string>();

	internal static void Show(string ad)
	{
		Debug.Log("Ad shown: " + ad);
		Shown.Add(ad);
	}
}

public static class AdMob
{
	public static bool BannerShowing;
	public static void ShowInterstitial() { AdNetworks.Show("AdMob interstitial"); }
	public static void ShowBanner() { BannerShowing = true; AdNetworks.Show("AdMob banner"); }
	public static void HideBanner() { BannerShowing = false; }
}

public static class Chartboost
{
	public static void ShowInterstitial() { AdNetworks.Show("Chartboost interstitial"); }

	public static void ShowRewardedVideo(Action<bool> onClosed)
	{
		AdNetworks.Show("Chartboost rewarded video");
		onClosed(true);
	}
}

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public static class Advertisement
	{
		public static void Show(string placementId, Action<ShowResult> resultCallback = null)
		{
			AdNetworks.Show("Unity Ads " + placementId);
			resultCallback?.Invoke(ShowResult.Finished);
		}
	}
}
