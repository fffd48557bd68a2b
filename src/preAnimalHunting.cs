/*
 * Lets the player's attack point kill and carry a target. The target's collider must be tagged as
 * prey, human, enemy or swimming lady, ThirdPersonController.isAttacking must be set, and nothing
 * may already be held as a child. The target's parent object is then stripped of its movement and
 * AI components, parented here and snapped to a fixed local pose. Blood is shown, and a delayed
 * call to the parameterless Destroy removes the carried object. The four branches differ only in
 * the controller removed, the local height and the delay.
 */
using UnityEngine;

public class preAnimalHunting : MonoBehaviour {
	GameObject PreAnimal;
	public GameObject Blood;
	// Use this for initialization
	void Start () {
	
	}
	
	void OnTriggerEnter(Collider Other){
		Debug.Log (Other.gameObject.name);
		Debug.Log (Other.gameObject.tag);
		if (Other.gameObject.tag == "Hunting_Prey") {
			int childofis = gameObject.transform.childCount;
			Debug.Log ("childofis is "+ childofis);
			// A child count of zero is the only sign that nothing is being carried, because a
			// caught target becomes a child here. A second kill is refused until the delayed
			// Destroy removes it.
			if (gameObject.transform.childCount == 0 && ThirdPersonController.isAttacking ) {
				
				Debug.Log (" I AM INSIDE ");
				PreAnimal = Other.gameObject;
				// The tagged collider sits on a child of the target, so its parent is the object
				// that gets stripped and carried.
				PreAnimal = PreAnimal.transform.parent.gameObject;
				Debug.Log ("Parent is "+PreAnimal );
				Destroy (PreAnimal.GetComponent<preyAnimalScript> ());
				Destroy (PreAnimal.GetComponent<AutoAnimateNPC> ());
				Destroy (PreAnimal.GetComponent<NavigateToTarget> ());
				Destroy (PreAnimal.GetComponent<UnityEngine.AI.NavMeshAgent> ());
				PreAnimal.GetComponent<BoxCollider> ().enabled = false;
				PreAnimal.GetComponent<AudioController> ().enabled = true;
				Blood.SetActive (true);
				// BloodEnable runs about a millisecond later and sets Blood active again.
				Invoke ("BloodEnable", 0.001f);
				// Parenting comes first so that the local pose below is relative to this object,
				// and the target follows the attack point until it is destroyed.
				PreAnimal.transform.parent = gameObject.transform;
				PreAnimal.transform.position = new Vector3 (0, 0, 0);
				PreAnimal.transform.localEulerAngles = new Vector3 (0, 0, 0);
				PreAnimal.transform.localPosition = new Vector3 (0f, -0.73f,  0);
				// After 2.6 s the parameterless Destroy deletes the object held in PreAnimal. That
				// empties this object's children and allows the next kill.
				Invoke ("Destroy", 2.6f);
			}
		} else if (Other.gameObject.tag == "Hunting_Human") {
			int childofis = gameObject.transform.childCount;
			Debug.Log ("childofis is "+ childofis);
			if (gameObject.transform.childCount == 0 && ThirdPersonController.isAttacking ) {

				Debug.Log (" I AM INSIDE ");
				PreAnimal = Other.gameObject;
				PreAnimal = PreAnimal.transform.parent.gameObject;
				Debug.Log ("Parent is "+PreAnimal );
				Destroy (PreAnimal.GetComponent<WanderingCharacterController> ());
				Destroy (PreAnimal.GetComponent<AutoAnimateNPC> ());
				Destroy (PreAnimal.GetComponent<NavigateToTarget> ());
				Destroy (PreAnimal.GetComponent<UnityEngine.AI.NavMeshAgent> ());
				PreAnimal.GetComponent<BoxCollider> ().enabled = false;
				PreAnimal.GetComponent<AudioController> ().enabled = true;
				Blood.SetActive (true);
				Invoke ("BloodEnable", 0.001f);
				PreAnimal.transform.parent = gameObject.transform;
				PreAnimal.transform.position = new Vector3 (0, 0, 0);
				PreAnimal.transform.localEulerAngles = new Vector3 (0, 0, 0);
				PreAnimal.transform.localPosition = new Vector3 (0f, -0.73f,  0);
				Invoke ("Destroy", 2.5f);
			}
		}else if (Other.gameObject.tag == "Hunting_Enemy") {
			int childofis = gameObject.transform.childCount;
			Debug.Log ("childofis is "+ childofis);
			if (gameObject.transform.childCount == 0 && ThirdPersonController.isAttacking ) {

				Debug.Log (" I AM INSIDE ");
				PreAnimal = Other.gameObject;
				PreAnimal = PreAnimal.transform.parent.gameObject;
				Debug.Log ("Parent is "+PreAnimal );
				Destroy (PreAnimal.GetComponent<WanderingCharacterController> ());
				Destroy (PreAnimal.GetComponent<AutoAnimateNPC> ());
				Destroy (PreAnimal.GetComponent<NavigateToTarget> ());
				Destroy (PreAnimal.GetComponent<UnityEngine.AI.NavMeshAgent> ());
				PreAnimal.GetComponent<BoxCollider> ().enabled = false;
				PreAnimal.GetComponent<AudioController> ().enabled = true;
				Blood.SetActive (true);
				Invoke ("BloodEnable", 0.001f);
				PreAnimal.transform.parent = gameObject.transform;
				PreAnimal.transform.position = new Vector3 (0, 0, 0);
				PreAnimal.transform.localEulerAngles = new Vector3 (0, 0, 0);
				PreAnimal.transform.localPosition = new Vector3 (0f, -0.73f,  0);
				Invoke ("Destroy", 2.5f);
			}
		}else if (Other.gameObject.tag == "Hunting_SwimmingLady") {
			int childofis = gameObject.transform.childCount;
			Debug.Log ("childofis is "+ childofis);
			if (gameObject.transform.childCount == 0 && ThirdPersonController.isAttacking ) {

				Debug.Log (" I AM INSIDE ");
				PreAnimal = Other.gameObject;
				PreAnimal = PreAnimal.transform.parent.gameObject;
				Debug.Log ("Parent is "+PreAnimal );
				Destroy (PreAnimal.GetComponent<preyAnimalScript> ());
				Destroy (PreAnimal.GetComponent<AutoAnimateNPC> ());
				Destroy (PreAnimal.GetComponent<NavigateToTarget> ());
				Destroy (PreAnimal.GetComponent<UnityEngine.AI.NavMeshAgent> ());
				PreAnimal.GetComponent<BoxCollider> ().enabled = false;
				PreAnimal.GetComponent<AudioController> ().enabled = true;
				Blood.SetActive (true);
				Invoke ("BloodEnable", 0.001f);
				PreAnimal.transform.parent = gameObject.transform;
				PreAnimal.transform.position = new Vector3 (0, 0, 0);
				PreAnimal.transform.localEulerAngles = new Vector3 (0, 0, 0);
				// The swimming target is placed at this object's origin rather than 0.73 below it.
				PreAnimal.transform.localPosition = new Vector3 (0, 0,  0);
				Invoke ("Destroy", 2.5f);
			}
		}
	
	}

	void BloodEnable(){
		Blood.SetActive (true);
	}
	/// <summary>
	/// Called by name through Invoke. Removing PreAnimal brings the child count back to zero.
	/// </summary>
	void Destroy(){
		Destroy (PreAnimal);
	}
}
