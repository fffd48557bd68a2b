using UnityEngine;

public class destroyingObjectScript : MonoBehaviour {
	GameObject DestroyingObject;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider Other){
		if (Other.gameObject.tag == "DestroyingObject") {
			DestroyingObject = Other.gameObject;
			// The tagged object needs a Rigidbody. It switches to physics and falls under gravity.
			DestroyingObject.GetComponent<Rigidbody> ().isKinematic = false;
			DestroyingObject.GetComponent<Rigidbody> ().useGravity = true;
		}
	}
}
