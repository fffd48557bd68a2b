/*
 * Handles player controls only: jump and attack go straight to the ThirdPersonController, and the
 * walk button toggles walkMode between 0 and 1 and passes it to the AnimationController. Start
 * toggles once from 1, so the first mode sent is 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class UIHandlerr : MonoBehaviour {
	public ThirdPersonController player;

	public AnimationController animControllerScript;
	int walkMode;

	// Use this for initialization
	void Start () {
		walkMode = 1;
		WalkButtonPressed ();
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

	// Update is called once per frame
	void Update () {

	}
}
