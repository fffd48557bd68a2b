/*
 * Makes a prey animal flee while the player is near. At start its box collider becomes a large
 * trigger. A Player-tagged collider entering it sets the danger flag, starts a run and schedules
 * repeated runs. When the player leaves, the flag is cleared and the run-off handling is called,
 * and Again keeps re-running only while the flag stays set.
 */
using UnityEngine;
using UnityEngine.AI;

[RequireComponent(typeof(BoxCollider))]
[RequireComponent(typeof(NavigateToTarget))]
[RequireComponent(typeof(AutoAnimateNPC))]
[RequireComponent(typeof(NavMeshAgent))]
public class preyAnimalScript : MonoBehaviour {
	NavMeshAgent NavMeshAgentScript;
	AutoAnimateNPC AutoAnimateNPCScript;
	NavigateToTarget navigateToTargetScript;
	BoxCollider TriggerOfPreyForCheckingDangerSituation;
	// Use this for initialization
	void Start () {
		 
		NavMeshAgentScript = GetComponent<NavMeshAgent>();
		AutoAnimateNPCScript = GetComponent<AutoAnimateNPC>();
		navigateToTargetScript = GetComponent<NavigateToTarget> ();
		TriggerOfPreyForCheckingDangerSituation = GetComponent<BoxCollider> ();

		// This is the same 60 by 20 by 60 trigger box the wandering controller uses, and it sets
		// the flee distance.
		TriggerOfPreyForCheckingDangerSituation.isTrigger = true;
		TriggerOfPreyForCheckingDangerSituation.size = new Vector3 (60,20, 60);
		TriggerOfPreyForCheckingDangerSituation.center = new Vector3 (0.3f, 0 ,0.3f);
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter(Collider other){
		// This one-off call fires for any entering collider, but Again does nothing unless the
		// danger flag is set.
		Invoke ("Again", 0.1f);
		Debug.Log ("trigger enter is working");
		if (other.gameObject.tag == "Player") {
			AutoAnimateNPCScript.IsPreyInDanger = true;
			navigateToTargetScript.RunYouAreInDangerPosition();
			// Repeats every 0.8 s. Each player entry replaces the earlier repeat. Exits silence it by
			// clearing IsPreyInDanger.
			CancelInvoke ("Again");
			InvokeRepeating ("Again", 0.1f, 0.8f);
		}
	}

	void OnTriggerExit(Collider other){
		if (other.gameObject.tag == "Player") {
			AutoAnimateNPCScript.IsPreyInDanger = false;
			AutoAnimateNPCScript.RunningOffPreAnimController();
		}
	}

	public void Again(){
		if (AutoAnimateNPCScript.IsPreyInDanger) {
			Debug.Log ("############");
			AutoAnimateNPCScript.IsPreyInDanger = true;
			navigateToTargetScript.RunYouAreInDangerPosition();
		}
	}
}
