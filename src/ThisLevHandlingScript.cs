using UnityEngine;

public class ThisLevHandlingScript : MonoBehaviour {

	public UIHandler UiHandlerScript;

	// Use this for initialization
	void Start () {
		InvokeRepeating ("CheckStatus", 1f, 2f);
	}
	void CheckStatus(){
		
		// Checked every 2 seconds, so GameDone can be queued again on each check while the object
		// stays empty.
		if (gameObject.transform.childCount==0) {
			Invoke ("GameDone", 2f);
		}
	}
	void GameDone(){
		UiHandlerScript.GameComplete ();
	}
}
