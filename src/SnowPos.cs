/*
 * Records the object's local position, rotation and parent name at Start; Reset finds that parent
 * by name, restores the pose and removes any Rigidbody.
 */
using UnityEngine;
using UnityEngine.UI;

public class SnowPos : MonoBehaviour {
    Vector3 pos;
    Quaternion rot;
    string parentname;
	// Use this for initialization
	void Start () {
        pos = transform.localPosition;
        rot = transform.localRotation;
        parentname = transform.parent.name;
    }

    public void Reset()
    {
        transform.parent = GameObject.Find(parentname).transform;
        transform.localPosition = pos;
        transform.localRotation = rot;
        if (GetComponent<Rigidbody>())
        {
            Destroy(GetComponent<Rigidbody>());
        }
    }
}
