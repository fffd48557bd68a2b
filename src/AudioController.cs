using UnityEngine;

/// <summary>
/// Plays its object's sound each time it is enabled.
/// </summary>
public class AudioController : MonoBehaviour {

	void OnEnable () {
		GetComponent<AudioSource> ().Play ();
	}
}
