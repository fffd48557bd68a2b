/*
 * Each frame sets the Animator's IsRunning flag and the NavMeshAgent speed from two flags:
 * RunningSpeed while either is true, WalkingSpeed otherwise; the RunningOff methods clear one flag
 * and apply the result at once.
 */
using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// Runs while the NPC flees or hunts, and walks otherwise.
/// </summary>
public class AutoAnimateNPC : MonoBehaviour {
	public bool IsPreyInDanger;
	public bool IsEnemyCanHunt;
	public float WalkingSpeed = 1.5f;
	public float RunningSpeed = 6f;
	NavMeshAgent NavMeshAgentScript;
	Animator Anim;

	void Awake () {
		NavMeshAgentScript = GetComponent<NavMeshAgent> ();
		Anim = GetComponent<Animator> ();
	}

	void Update () {
		bool running = IsPreyInDanger || IsEnemyCanHunt;
		Anim.SetBool ("IsRunning", running);
		NavMeshAgentScript.speed = running ? RunningSpeed : WalkingSpeed;
	}

	public void RunningOffPreAnimController(){
		IsPreyInDanger = false;
		// Applies the change now instead of at the next frame.
		Update ();
	}

	public void RunningOffEnemyAnimController(){
		IsEnemyCanHunt = false;
		Update ();
	}
}
