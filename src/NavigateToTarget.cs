using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// Sets the NavMeshAgent's destination: away from the player, at the player, or the next target.
/// </summary>
public class NavigateToTarget : MonoBehaviour {
	public GameObject Player;
	public Transform[] Targets;
	public float RunAwayDistance = 20f;
	NavMeshAgent NavMeshAgentScript;
	int TargetIndex;

	void Awake () {
		NavMeshAgentScript = GetComponent<NavMeshAgent> ();
	}

	public void RunYouAreInDangerPosition(){
		Vector3 away = transform.position - Player.transform.position;
		away.y = 0;
		NavMeshAgentScript.destination = transform.position + away.normalized * RunAwayDistance;
	}

	public void RunYouAreInHuntingPosition(){
		NavMeshAgentScript.destination = Player.transform.position;
	}

	public void UpdateDestination(){
		NavMeshAgentScript.destination = Targets [TargetIndex].position;
		TargetIndex = (TargetIndex + 1) % Targets.Length;
	}
}
