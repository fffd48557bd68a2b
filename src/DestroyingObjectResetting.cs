/*
 * Once this rigidbody becomes non-kinematic, a single reset is scheduled for 15 seconds later that
 * makes it kinematic again and turns gravity off.
 */
using UnityEngine;

public class DestroyingObjectResetting : MonoBehaviour
{
    Rigidbody rg;
    bool UpdateCheck;
	
	void Start ()
	{
        rg = gameObject.GetComponent<Rigidbody>();
	}
	
	void Update ()
	{
        if (rg.isKinematic == false)
        {
            // UpdateCheck keeps Update from queuing another Invoke each frame, and Enabling clears
            // it so the next release schedules again.
            if (UpdateCheck == false)
            {
                UpdateCheck = true;
                Invoke("Enabling", 15f);
            }
        }
	}

    void Enabling()
    {
        rg.isKinematic = true;
        rg.useGravity = false;
        UpdateCheck = false;
    }
}
