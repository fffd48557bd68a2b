/// <summary>
/// Third person controller.
/// This controller could be used for third person, isometric games as well as for twin stick shooter and any other game type where you need the player controle to mimic FPS style animator
/// </summary>
using UnityEngine;

public delegate void JumpDelegate ();

public class ThirdPersonController : MonoBehaviour {
 
	/// <summary>
	/// Static, so one flag is shared by every instance. preAnimalHunting and preHealth read it to
	/// decide whether a touch counts as an attack. In this class only AttackStart sets it.
	/// </summary>
	public static bool isAttacking = false;
	public Rigidbody target; // The rigidbody component that will be controlled
	public float speed = 2f; // Player's max movementspeed
	public CNJoystick JoyStick;
	public CNTouchpad TouchPad;

	public float walkSpeedDownscale = 2f; // The movement downscale factor when in walk mode
	public float turnSpeed = 2f; // The max turn speed by normal KEY/joystick movement without changing the bodies look direction
	public float mouseTurnSpeed = .3f; // The max turn speed by mouse movement
	public float jumpSpeed = 1.0f; // The force which will be applied on the player in the direction of the moving bodies look direction
	public LayerMask groundLayers = ~0; // Layers that count as ground
	public float groundedCheckOffset = 0.7f; // Move the overlap cube for ground checks from the body hip to knee
	public bool showGizmos = true; // Should the overlap object be drawn as gizmos in the scene window?
	public bool requireLock = true; //  Is the mouse down requirement to turn the target fast enough?
	public bool controlLock = false; //  Has direct player control been blocked by an external object?

	public JumpDelegate onJump;

	private const float inputThreshold = 0.01f; // The minimum control input threshold
	private const float groundDrag = 5f; // The drag amount of player X and Z movement
	private const float directionalJumpFactor = 0.7f; //  How much player movement control will be limited in the air (0 = no control, 1 = full control)
	private const float groundedDistance = 0.5f; // Minimal distance to the ground

	public float VerticalMovement = 0f;
	public float HorizontalMovement = 0f;
	public float VerticalTouchPadMovement = 0f;
	public float HorizontalTouchPadMovement = 0f;
	private bool grounded = false;
	public bool walking = false;
	public bool isJumping = false;

	public bool Grounded { get { return grounded; } } // Bool to determine if the player is on the ground

	// Should setup values be reset on script add/reset?
	void Reset() {
		Setup();
	}

	// Get a reference to the RigidBody if none is set
	private void Setup() {
		if ( target == null ) {
			target = GetComponent<Rigidbody>();
		}
	}

	void GetTouchPad(){
		if (TouchPad==null) {
			GameObject Touchpad = GameObject.Find ("Touchpad");
			// Requires an active object named "Touchpad" in the scene. Without it, Find returns
			// null and GetComponent throws here.
			TouchPad = Touchpad.GetComponent<CNTouchpad> ();
		}
	}

	void GetJoyStick(){
		if (JoyStick==null) {
			GameObject CNJoystick = GameObject.Find ("CNJoystickMovement");
			JoyStick = CNJoystick.GetComponent<CNJoystick> ();
		}
	}
	// Try to setup a target automatically before the first update tick if none has been assigned
	void Start() {
		// Both lookups run before the target guard because GetInput reads the joystick and
		// touchpad every frame without null checks.
		GetJoyStick ();
		GetTouchPad ();

		Setup();

		// Guard in case it didn't succeed
		if (target == null) {
			Debug.LogError("No target assigned. Please correct and restart.");
			// Disabling stops Update and FixedUpdate, which both dereference target.
			enabled = false;
			return;
		}

		// Physics must not turn the body; turning comes only from RotateAround in Update.
		target.freezeRotation = true;
		walking= false;
	}


	void GetInput(){
		VerticalMovement = JoyStick.GetAxis ("Vertical");
		HorizontalMovement = JoyStick.GetAxis ("Horizontal");
		VerticalTouchPadMovement = TouchPad.GetAxis ("Horizontal");
		HorizontalTouchPadMovement =  TouchPad.GetAxis ("Vertical");
	}
	// Pay attention to character turning
	void Update() {
		GetInput ();
		float rotateTargetDegrees;
		if ( Input.GetMouseButton(1) && (!requireLock || controlLock || Screen.lockCursor) ) {
			// This path turns from the touchpad's horizontal axis, stored in
			// VerticalTouchPadMovement by GetInput.
			rotateTargetDegrees = VerticalTouchPadMovement * mouseTurnSpeed * Time.deltaTime;
		} else {
			// Scaling by deltaTime keeps the turn rate independent of frame rate. For example,
			// turnSpeed 2 at full stick gives 2 per second, about 0.033 per frame at 60 fps.
			rotateTargetDegrees = HorizontalMovement * turnSpeed * Time.deltaTime;
		}
		
		target.transform.RotateAround(target.transform.up, rotateTargetDegrees);
	}

	// Check either for sidestepping via keyboard or horizontal mouse movement
	private float SidestepAxisInput {
		get {
			if( Input.GetMouseButton(1) ) {
				float keyboardAxis = Input.GetAxis("Sidestep");
				float mouseAxis = HorizontalMovement;

				// Return the axis object with hugh absolut value
				// so the controller can it differ between keyboard ans mouse
				return Mathf.Abs( keyboardAxis ) > Mathf.Abs( mouseAxis ) ? keyboardAxis : mouseAxis;
			} else {
				return Input.GetAxis("Sidestep");
			}
		}
	}

	// Handle player movemnt
	void FixedUpdate() {
		// Check whether we are grounded
		grounded = Physics.Raycast( target.transform.position + target.transform.up * -groundedCheckOffset,
		                           target.transform.up * -1, // * -1 = down
		                           groundedDistance,
		                           groundLayers);

		// Control the players drag amount
		if( grounded ) {
			// Drag applies only on the ground, so airborne motion is not slowed.
			target.drag = groundDrag;

			// Apply controll inputs
			if( isJumping || Input.GetButton("Jump") ) {
				// Jump in the air...
				isJumping = false;
				// Impulse of jumpSpeed upward plus 0.7 along the current travel direction. Zero
				// velocity normalizes to zero, so a standing jump goes straight up.
				target.AddForce( jumpSpeed * target.transform.up + target.velocity.normalized * directionalJumpFactor, ForceMode.Impulse );
				if (onJump!=null) {
					onJump();
				}
			} else {
				// ... or apply ground movement
				Vector3 movement = VerticalMovement * target.transform.forward +
					SidestepAxisInput * target.transform.right;
				
				// With speed 2 and downscale 2: running gives 2, walking 1, running backward 1 and
				// walking backward 0.5.
				float localSpeed = walking ? speed / walkSpeedDownscale : speed;
				if( VerticalMovement < 0 ) {
					localSpeed /= walkSpeedDownscale;
				}
				
				// Apply player movement control only as long as the movement inputs are above threshold 
				if( movement.magnitude > inputThreshold ) {
					// An impulse is added every physics step, and groundDrag 5 is what caps the
					// resulting speed.
					target.AddForce( movement.normalized * localSpeed, ForceMode.Impulse );
				} else {
					// Otherwhise dump any X and Z velocity (Y is ignored here due to downward gravity)
					target.velocity = new Vector3( 0, target.velocity.y, 0 );
					return;
				}
			}
		} else {
			target.drag = 0;
		}
	}

	public void AttackStart(){
		// While isAttacking stays true, StartAttack is sent only once.
		if (!isAttacking) {
			isAttacking = true;
			// With the default option, Unity logs an error if no component on this GameObject has
			// a StartAttack method.
			gameObject.SendMessage ("StartAttack");
		}
	}
	// Help development by visualizing the ground overlap check
	void OnDrawGizmos() {
		if( showGizmos && target != null ) {
			Gizmos.color = grounded ? Color.blue : Color.red;
			Gizmos.DrawLine( target.transform.position + target.transform.up * -groundedCheckOffset,
			                target.transform.position + target.transform.up * -(groundedCheckOffset + groundedDistance) );
		}
	}

}
