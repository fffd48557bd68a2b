/*
 * Keeps a running coin total in PlayerPrefs. Each static reward method reads it, adds the given
 * amount and writes it back, so callers need no instance.
 */
using UnityEngine;

public class TotalEarnedCoins : MonoBehaviour {
	private int Score;

	// Use this for initialization
	void Start () {
		Score = PlayerPrefs.GetInt ("TotalEarnedCoins");
	}

	public static void CoinsRewardedAfterAd(int Coins){
		// An absent key reads as 0. For example, a stored 40 plus Coins of 15 saves 55.
		int totalCoins = PlayerPrefs.GetInt ("TotalEarnedCoins");
		totalCoins += Coins;
		PlayerPrefs.SetInt ("TotalEarnedCoins", totalCoins);
	}

	public static void CoinsRewardedAfterGameComplete(int Coins){
		int totalCoins = PlayerPrefs.GetInt ("TotalEarnedCoins");
		totalCoins += Coins;
		PlayerPrefs.SetInt ("TotalEarnedCoins", totalCoins);
	}

	public static void CoinsRewardedAfterFreePlay(int Coins){
		int totalCoins = PlayerPrefs.GetInt ("TotalEarnedCoins");
		totalCoins += Coins;
		PlayerPrefs.SetInt ("TotalEarnedCoins", totalCoins);
	}
}
