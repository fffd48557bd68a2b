/*
 * Keeps a wandering character idle until the player comes near. At start it turns off the
 * navigation agent, the animator and the target-following components, and makes its box collider a
 * large trigger. While a Player-tagged collider stays inside, every physics step re-enables them
 * and sends the character running. When the player leaves, the danger flag is cleared and the
 * animation controller's run-off handling is called.
 */
using UnityEngine;
using UnityEngine.AI;

[RequireComponent(typeof(BoxCollider))]
[RequireComponent(typeof(NavigateToTarget))]
[RequireComponent(typeof(AutoAnimateNPC))]
[RequireComponent(typeof(NavMeshAgent))]
public class WanderingCharacterController : MonoBehaviour {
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

		NavMeshAgentScript.enabled = false;
		AutoAnimateNPCScript.enabled = false;
		navigateToTargetScript.enabled = false;
		TriggerOfPreyForCheckingDangerSituation.isTrigger = true;
		// A 60 by 20 by 60 box in local units, centred slightly off the origin, sets how close the
		// player must come.
		TriggerOfPreyForCheckingDangerSituation.size = new Vector3 (60,20, 60);
		TriggerOfPreyForCheckingDangerSituation.center = new Vector3 (0.3f, 0 ,0.3f);
	}

	// Update is called once per frame
	void Update () {

	}

	void OnTriggerStay(Collider other){
		Debug.Log ("trigger enter is working");
		if (other.gameObject.tag == "Player") {
			NavMeshAgentScript.enabled = true;
			AutoAnimateNPCScript.enabled = true;
			navigateToTargetScript.enabled = true;
			AutoAnimateNPCScript.IsPreyInDanger = true;
			navigateToTargetScript.RunYouAreInDangerPosition();
		}
	}

	void OnTriggerExit(Collider other){
		Debug.Log ("Its TriggerExit");
		if (other.gameObject.tag == "Player") {
			AutoAnimateNPCScript.IsPreyInDanger = false;
			AutoAnimateNPCScript.RunningOffPreAnimController();
		}
	}

	void Again(){
		AutoAnimateNPCScript.IsPreyInDanger = true;
		navigateToTargetScript.RunYouAreInDangerPosition();
	}
	 
}
