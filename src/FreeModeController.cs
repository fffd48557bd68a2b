/*
 * Handles the end of a timed free-mode run. When DigitalTimer reaches zero, GiveBonus shows a
 * bonus panel, nearly freezes time and raises the stored UnLocked count. The panel's play button
 * then saves LevelNo from that count, restores time and loads the gameplay loading scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class FreeModeController : MonoBehaviour
{
    public DigitalTimer DigitalTimerScript;
    public GameObject BonusUI;
    public Text TextOfBonus;
    int LevelNO;
    int UnLockedLev;
    bool InvokeCheck;
    bool PlayButtonCheck;
     
	// Use this for initialization
	void Start ()
    {
        BonusUI.SetActive(false);	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}
    public void GiveBonus()
    {
        // InvokeCheck limits the bonus to the first qualifying call, so repeated calls cannot
        // raise UnLocked again.
        if (DigitalTimerScript.CurrentTime <= 1.0f && InvokeCheck == false)
        {
            InvokeCheck = true;
            BonusUI.SetActive(true);
            // A near-zero time scale all but halts scaled-time movement and Invoke timers behind
            // the panel, and BonusPlayButtonOnClick sets it back to 1.
            Time.timeScale = 0.0001f;
            UnLockedLev = PlayerPrefs.GetInt("UnLocked");
            // The message uses the value read before the increment: a stored 3 reads 3, then 4 is
            // saved.
            TextOfBonus.text = "Congratulations! your " + UnLockedLev + " Level Has Been Unlocked.Do You Want To Play?";
            if(UnLockedLev <7)
            {
                PlayerPrefs.SetInt("UnLocked", (PlayerPrefs.GetInt("UnLocked")) + 1);
                if (PlayerPrefs.GetInt("UnLocked") >7 )
                {
                    PlayerPrefs.SetInt("UnLocked", 7);
                }
            }
        }
        
    }

    public void BonusPlayButtonOnClick()
    {
        if (PlayButtonCheck == false)
        {
            PlayButtonCheck = true;
            UnLockedLev = PlayerPrefs.GetInt("UnLocked");
            LevelNO = PlayerPrefs.GetInt("LevelNo");
            // LevelNo becomes one less than UnLocked, so a stored 4 saves LevelNo 3.
            LevelNO = UnLockedLev - 1;
            PlayerPrefs.SetInt("LevelNo", LevelNO);
            Time.timeScale = 1;
            AdInitializer.ShowGameCompleteScreenAdd();
            SceneManager.LoadScene("LoadingScene-GamePlay");
            
        }
    }
}
