/*
 * Calls the UI handler's game-complete step three seconds after an object named Dude enters this
 * trigger while the static flag is set.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class ReachedHome : MonoBehaviour {
    public UIHandler UIHandlerScript;
    public static bool HomeEntringCheck = false;
    void Awake() {

    }

    void OnTriggerEnter(Collider other) {
        if(other.gameObject.name == "Dude" && HomeEntringCheck) {
            // Clearing the flag first keeps repeated entries from queuing a second completion.
            HomeEntringCheck = false;
            // Invoke finds the method by name, so renaming GameComplete breaks this.
            Invoke("GameComplete", 3f);
        }
    }

    void GameComplete() {
        UIHandlerScript.GameComplete();
    }
}
