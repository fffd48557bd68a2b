using UnityEngine;

public class DisableObjectsInThisLev : MonoBehaviour
{
    public GameObject[] ObjectsToDisable;
	
	void Start ()
    {
        // Listed objects are destroyed outright rather than deactivated, and removal happens at
        // frame end.
        foreach (GameObject go in ObjectsToDisable)
        {
            Destroy(go);
        }
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}
}
