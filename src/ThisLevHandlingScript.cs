using UnityEngine;

public class ThisLevHandlingScript : MonoBehaviour {

	public UIHandler UiHandlerScript;

	// Use this for initialization
	void Start () {
		InvokeRepeating ("CheckStatus", 1f, 2f);
	}
	void CheckStatus(){
		
		// Checked every 2 seconds until the object is empty; then the check stops and GameDone is
		// queued once.
		if (gameObject.transform.childCount==0) {
			CancelInvoke ("CheckStatus");
			Invoke ("GameDone", 2f);
		}
	}
	void GameDone(){
		UiHandlerScript.GameComplete ();
	}
}
