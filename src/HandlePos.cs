/*
 * Saves the local rotation at Start so Reset can put it back.
 */
using UnityEngine;
public class HandlePos : MonoBehaviour {

    Quaternion rot;

	// Use this for initialization
	void Start () {
		rot = transform.localRotation;
	}

    public void Reset()
    {
     transform.localRotation = rot;   
    }

	
}
