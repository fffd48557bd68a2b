/*
 * While this body stays in contact with an object named Plane, the water particles show and the
 * animator's InWater flag is set. Contact with any other object hides the particles and clears the
 * flag.
 */
using UnityEngine;

public class DudePhysicsHandling : MonoBehaviour {
    public GameObject waterParticle;
    public Animator anim;
	// Use this for initialization
	void Start () {
        waterParticle.SetActive(false);
    }
    void OnCollisionStay(Collision collision)
    {
        if(collision.gameObject.name == "Plane")
        {
            anim.SetBool("InWater", true);
            waterParticle.SetActive(true);
        }
        else
        {
            waterParticle.SetActive(false);
            anim.SetBool("InWater", false);
        }
    }
}
