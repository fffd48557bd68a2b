using UnityEngine;
using UnityEngine.UI;

public class preHealth : MonoBehaviour {
	public Slider HealthBarOfPreyAnimals; 
	public GameObject Animalis;
	public Animator Anim;
	public int HealthValue;
	public UIHandler UiHandlerScript;
	public AudioController AudioControllerScript;

	public float HealthDecreasingValue = 5f;


	// Use this for initialization
	void Start () {
		// Max and start value are the same, so the bar begins full.
		HealthBarOfPreyAnimals.maxValue = HealthValue;
		HealthBarOfPreyAnimals.value = HealthValue;
	}
	
	// Update is called once per frame
	void Update () {
		// A bar value below 2 counts as dead. The check then turns itself off, so TaskDone is queued
		// once.
		if (HealthBarOfPreyAnimals.value < 2) {
			 
			AudioControllerScript.enabled = true;
			Debug.Log ("Game Complete");
			Invoke ("TaskDone", 0.1f);
			enabled = false;
		}
	}

	void OnTriggerStay(Collider other){
		Debug.Log ("INSide Trigger the name of other is " + other.gameObject.name);
		Debug.Log ("INSide Trigger the tag of other is " + other.gameObject.tag);
		if ( ThirdPersonController.isAttacking && other.gameObject.name == "Head") {
			// Damage applies every physics step while attacking with "Head" inside. At the default
			// 0.02 s step, 5 per step is 250 per second. The slider clamps at its minimum.
			HealthBarOfPreyAnimals.value -= HealthDecreasingValue;
		}
	}

	void TaskDone(){
		Anim.SetBool ("IsDead", true);
		HealthBarOfPreyAnimals.gameObject.SetActive (false);
		ReachedHome.HomeEntringCheck = true;
		// The 3 second delay leaves time for the death animation.
		Destroy (Animalis, 3f);
	}
}
