/*
 * Runs the in-game UI: Awake hides every dialog, the buttons pass jump, attack and walk input to
 * the player and animation controller, and each dialog that opens slows Time.timeScale almost to a
 * stop. Level progress is kept in PlayerPrefs under "LevelNo" and "UnLocked". GameComplete raises
 * the unlock count, and LeveUpButtonPressed moves to the next level. Every button that loads a
 * scene first sets timeScale back to 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class UIHandler : MonoBehaviour {
	public ThirdPersonController player;
	public GameObject HelpDialogue;
	public GameObject PauseScreenDialogue;
	public GameObject GameCompleteDialogue;
	public GameObject GameFailDialogue;

	public AnimationController animControllerScript;
	int walkMode;
	int LevelNO;
	int UnLockedLev;
	/// <summary>
	/// Set true in Start so LeveUpButtonPressed raises LevelNo at most once per scene load; later
	/// presses only reload the scene.
	/// </summary>
	bool LevUpCheck;
	 
	void Awake(){
		HelpDialogue.SetActive (false);
		PauseScreenDialogue.SetActive (false);
		GameCompleteDialogue.SetActive (false);
		GameFailDialogue.SetActive (false);
	}
	// Use this for initialization
	void Start () {
		LevUpCheck = true;

		// The toggle below flips 1 to 0, so the animation controller first receives 0.
		walkMode = 1;
		WalkButtonPressed ();
	}
		
	public void PauseButtonPressed(){
		AdInitializer.ShowGamePausedAdd();
		


		PauseScreenDialogue.SetActive (true);	//	showing panel with resume and game home buttons
		Time.timeScale = .001f;
	}
	public void JumpButtonPressed(){
		player.isJumping = true;
	}
	public void AttackButtonPressed(){
		player.AttackStart ();
	}
	
	public void WalkButtonPressed (){
		if (walkMode == 0) {
			walkMode = 1;
			animControllerScript.WalkButtonPressed (walkMode);
			return;
		} else if (walkMode == 1) {
			walkMode = 0;
			animControllerScript.WalkButtonPressed (walkMode);
			return;
		} 

	}
	public void ResumeButtonPressed(){
		Time.timeScale = 1f;
		PauseScreenDialogue.SetActive (false);
		HelpDialogue.SetActive (false);
	}
	public void GameComplete(){
		AdInitializer.ShowGameCompleteScreenAdd();
		
		Time.timeScale = .0001f;
		LevelNO = PlayerPrefs.GetInt ("LevelNo");
		UnLockedLev = PlayerPrefs.GetInt ("UnLocked");

		// Unlocks a level only when the finished level is the newest unlocked one; e.g. LevelNo 2
		// with UnLocked 3 raises UnLocked to 4, while replaying level 1 changes nothing. The count
		// is capped at 7.
		if (LevelNO + 1 == UnLockedLev) {
			PlayerPrefs.SetInt ("UnLocked", PlayerPrefs.GetInt ("UnLocked") + 1);
			if (PlayerPrefs.GetInt ("UnLocked") > 7) {
				PlayerPrefs.SetInt ("UnLocked", 7);
			}
		}
		GameCompleteDialogue.SetActive (true);
	}
	public void RestartButtonPressed(){
		
		AdInitializer.ShowGamePlayStartAdd();
		Time.timeScale = 1f;
		SceneManager.LoadScene("LoadingScene-GamePlay");
	}
	public void RestartButtonPressedInFreeMode(){
		
		AdInitializer.ShowGamePlayStartAdd();
		Time.timeScale = 1f;
		SceneManager.LoadScene ("LoadingScene-FreeMode");
	}
	public void HomeButtonPressed(){
		
		Time.timeScale = 1f;
		SceneManager.LoadScene ("LevelSelection");
		AdInitializer.ShowBackToMainMenuScreenAdd();


	}
	public void HomeButtonPressedInFreeMode(){
		
		Time.timeScale = 1f;
		SceneManager.LoadScene ("ModeSelection");
		AdInitializer.ShowBackToMainMenuScreenAdd();


	}
	public void TimeOver(){
		
		AdInitializer.ShowGameFaillScreenAdd();
		
		GameFailDialogue.SetActive (true);
		Time.timeScale = .001f;
	}
	public void HelpDialogueInGamePlayButtonPressed(){
		AdInitializer.ShowGamePausedAdd();
		
		HelpDialogue.SetActive (true);
		Time.timeScale = .0001f;
	}
	public void LeveUpButtonPressed(){
		LevelNO = PlayerPrefs.GetInt ("LevelNo");
		UnLockedLev = PlayerPrefs.GetInt ("UnLocked");
		if (LevUpCheck) {
			LevUpCheck = false;
			if (LevelNO < UnLockedLev) {
				PlayerPrefs.SetInt ("LevelNo", PlayerPrefs.GetInt ("LevelNo") + 1);
				// Beyond level 6 there is no next level; e.g. LevelNo 6 with UnLocked 7 becomes 7
				// and returns to level selection.
				if (PlayerPrefs.GetInt ("LevelNo") > 6) {
					Time.timeScale = 1f;
					SceneManager.LoadScene ("LevelSelection");
				}
			}
		}

		if (PlayerPrefs.GetInt ("LevelNo") <= 6) {
			Time.timeScale = 1f;
			SceneManager.LoadScene ("LoadingScene-GamePlay");
		}
	}

}
