/*
 * Detects nearby colliders through a large trigger box and drives the hunting behaviour. While the
 * Player stays inside the box, it switches on hunting in AutoAnimateNPC and NavigateToTarget, and
 * when the Player leaves, it switches to running off and updates the destination.
 */
using UnityEngine;


[RequireComponent(typeof(BoxCollider))]
[RequireComponent(typeof(NavigateToTarget))]
[RequireComponent(typeof(AutoAnimateNPC))]
[RequireComponent(typeof(UnityEngine.AI.NavMeshAgent))]
public class EnemyAnimalScript : MonoBehaviour 
{
	UnityEngine.AI.NavMeshAgent NavMeshAgentScript;
	AutoAnimateNPC AutoAnimateNPCScript;
	NavigateToTarget navigateToTargetScript;
	BoxCollider TriggerOfPreyForCheckingDangerSituation;

	public GameObject HealthBarOfEnemyAnimal;

	void Start()
	{
		HealthBarOfEnemyAnimal.SetActive (false);
		NavMeshAgentScript = GetComponent<UnityEngine.AI.NavMeshAgent> ();
		AutoAnimateNPCScript = GetComponent<AutoAnimateNPC> ();
		navigateToTargetScript = GetComponent<NavigateToTarget> ();

		//SetUpping TriggerOfPreyForCheckingDangerSituation
		TriggerOfPreyForCheckingDangerSituation = GetComponent<BoxCollider>();
		// The required BoxCollider becomes a detection zone: trigger mode with a 70 by 20 by 70
		// box, so nearby colliders raise trigger events instead of blocking.
		TriggerOfPreyForCheckingDangerSituation.isTrigger = true;
		TriggerOfPreyForCheckingDangerSituation.size = new Vector3(70, 20, 70);
		TriggerOfPreyForCheckingDangerSituation.center = new Vector3 (0.3f, 0.0f, 0.3f);
	}

	void Update()
	{
	}

	/// <summary>
	/// This runs each physics step for each collider inside the zone, so any object shows the
	/// health bar, while the hunt calls repeat each step only for the Player tag.
	/// </summary>
	void OnTriggerStay(Collider other)
	{
		HealthBarOfEnemyAnimal.SetActive (true);
		Debug.Log ("trigger enter is working");
		if (other.gameObject.tag == "Player") 
		{
			AutoAnimateNPCScript.IsEnemyCanHunt = true;
            navigateToTargetScript.RunYouAreInHuntingPosition();
		}
	}
	/// <summary>
	/// Any collider leaving hides the bar, even with the Player still inside, and the next stay
	/// event shows it again.
	/// </summary>
	void OnTriggerExit(Collider other)
	{
		HealthBarOfEnemyAnimal.SetActive(false);

		if (other.gameObject.tag == "Player") 
		{
			AutoAnimateNPCScript.RunningOffEnemyAnimController();
			navigateToTargetScript.UpdateDestination();
		} 
	}
	/// <summary>
	/// Repeats the Player branch of OnTriggerStay.
	/// </summary>
	void Again()
	{
		AutoAnimateNPCScript.IsEnemyCanHunt = true;
		navigateToTargetScript.RunYouAreInHuntingPosition();
	}

}
