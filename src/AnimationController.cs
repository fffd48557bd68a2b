using UnityEngine;

[RequireComponent(typeof(ThirdPersonController))]
public class AnimationController : MonoBehaviour {

	// Public
	public Animator target;
	public Rigidbody rigidbody;
	public ThirdPersonController controller;
    public GameObject player;

    // Private
    private float CharacterSpeed {
		get {	
			// Vertical velocity is dropped, so jumping or falling never raises the "speed"
			// parameter.
			return (new Vector3(rigidbody.velocity.x, 0f, rigidbody.velocity.z)).magnitude; 
		}
	}


	// S T A R T //
	void Start() {
		// Setup Reference
		if(rigidbody == null) {
			// These lookups only fill references left unassigned in the inspector.
			rigidbody = GetComponent<Rigidbody>();
		}
		
		// setup reference
		if(controller == null) {
			controller = GetComponent<ThirdPersonController>( );
		}

		
	}

	// I M P L E M E N T A T I O N //
	void OnJump() {
		
	}
	
	void OnLand() {

	}
	
	void Fall() {
		
	}
	
	void Land() {

	}

	void FixedUpdate() {

	}

	void StopAttack()
	{
		// Resetting "attack" to 0 and clearing the shared flag ends the attack state.
		target.SetInteger("attack", 0);
		ThirdPersonController.isAttacking = false;
	}

	/// <summary>
	/// A value of 1 sets walking speed (0.8) and 0 sets normal speed (2); any other value leaves
	/// speed unchanged.
	/// </summary>
	public void WalkButtonPressed(int walkMode)
    {
        if (walkMode == 1)
        {
            controller.speed = .8f;
        }
        else if (walkMode == 0)
        {
            controller.speed = 2f;
        }
    }

	public void StartAttack()
	{
		// Random.Range(1, 1) yields 1, so StopAttack is scheduled 1.5 s after every call.
		int attackNumber = Random.Range(1, 1);
		target.SetInteger("attack", attackNumber);

		Debug.Log("Random Attack Number is " + attackNumber);

		if (attackNumber == 1)
		{
			Invoke("StopAttack", 1.5f);
		}

		
	}
	
	void Update() {

		// Update Movement Animations
		target.SetFloat("speed", CharacterSpeed);

		// Update Remaning Animations
		target.SetBool("jump", controller.isJumping);
	}

	void LateUpdate() {

	}
}
