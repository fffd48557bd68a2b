/*
 * Hides its object at load, then hides it again five seconds after each activation.
 */
using UnityEngine;

public class particleHandling : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		gameObject.SetActive (false);
	}


	void OnEnable(){

		Invoke ("Disabling", 5f);

	}

	void Disabling () {
		gameObject.SetActive (false);
	}
}
