/*
 * Reacts to trigger contacts between the plough and tagged scene objects. Snow pieces are hidden
 * and the matching plough parts tagged Handle_1, Handle_3 or Handle_4 are shown, and certain
 * contacts detach Handle_1 so physics moves it. Each handled object is retagged Untagged first, so
 * the same object triggers only once. On several snow hits, CameraFront sets Jscript.angle to 0 on
 * the PlayArea found on MainCamera.
 */
using UnityEngine;
using UnityEngine.UI; 

public class SnowPlowTruckHandle : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Snow")
        {
            other.gameObject.tag = "Untagged";
            // GetComponentsInChildren includes the object itself, so this loop also enables its
            // own renderer, and the step after the loop turns that one off again. Every child
            // needs a MeshRenderer.
            foreach (Transform child in other.gameObject.transform.GetComponentsInChildren<Transform>())
            {
                child.gameObject.GetComponent<MeshRenderer>().enabled = true;


            }
            other.gameObject.GetComponent<MeshRenderer>().enabled = false;

        }

        else if (other.gameObject.tag == "Snow1")
        {
            other.gameObject.tag = "Untagged";

            other.gameObject.GetComponent<MeshRenderer>().enabled = false;
            // FindGameObjectWithTag returns an active object with that tag; the scene needs one,
            // or the next line throws.
            GameObject plowContainer = GameObject.FindGameObjectWithTag("Handle_4");
            plowContainer.GetComponent<MeshRenderer>().enabled = true;
            CameraFront();
        }

        else if (other.gameObject.tag == "Snow2")
        {
            other.gameObject.tag = "Untagged";

            other.gameObject.GetComponent<MeshRenderer>().enabled = false;
            GameObject plowContainer = GameObject.FindGameObjectWithTag("Handle_3");
            plowContainer.GetComponent<MeshRenderer>().enabled = true;
            CameraFront();
        }

        else if (other.gameObject.tag == "Snow3")
        {
            other.gameObject.tag = "Untagged";

            other.gameObject.GetComponent<MeshRenderer>().enabled = false;
            GameObject plowContainer = GameObject.FindGameObjectWithTag("Handle_4");
            plowContainer.GetComponent<MeshRenderer>().enabled = true;
            CameraFront();
        }

        else if (other.gameObject.tag == "Snow4")
        {
            other.gameObject.tag = "Untagged";

            other.gameObject.GetComponent<MeshRenderer>().enabled = false;
            GameObject plowContainer = GameObject.FindGameObjectWithTag("Handle_1");
            // Snow4 and Snow5 show Handle_1 without calling CameraFront, unlike the other numbered
            // snow tags.
            plowContainer.GetComponent<MeshRenderer>().enabled = true;
        }
        else if (other.gameObject.tag == "Snow5")
        {
            other.gameObject.tag = "Untagged";

            other.gameObject.GetComponent<MeshRenderer>().enabled = false;
            GameObject plowContainer = GameObject.FindGameObjectWithTag("Handle_1");
            plowContainer.GetComponent<MeshRenderer>().enabled = true;
        }

        else if (other.gameObject.tag == "Snow6")
        {
            other.gameObject.tag = "Untagged";

            other.gameObject.GetComponent<MeshRenderer>().enabled = false;
            GameObject plowContainer = GameObject.FindGameObjectWithTag("Handle_4");
            plowContainer.GetComponent<MeshRenderer>().enabled = true;
            CameraFront();
        }

        else if (other.gameObject.tag == "Cube1")
        {
            other.gameObject.tag = "Untagged";

            GameObject plowContainer = GameObject.FindGameObjectWithTag("Handle_1");
            // Enabling the collider, adding a Rigidbody and clearing the parent lets Handle_1 fall
            // free of the truck; SnowPos.Reset undoes this by reparenting it and removing the
            // Rigidbody.
            plowContainer.GetComponent<CapsuleCollider>().enabled = true;

            plowContainer.AddComponent<Rigidbody>();

            plowContainer.gameObject.transform.parent = null;

        }

        else if (other.gameObject.tag == "Handle_5")
        {
            // A Handle_5 contact detaches Handle_1 only when the Level11 or Level15 flag is 1.
            if (PlayerPrefs.GetInt("Level11") == 1 || PlayerPrefs.GetInt("Level15") == 1)
            {
                GameObject plowContainer = GameObject.FindGameObjectWithTag("Handle_1");
                plowContainer.GetComponent<CapsuleCollider>().enabled = true;

                plowContainer.AddComponent<Rigidbody>();

                plowContainer.gameObject.transform.parent = null;

                // Both flags are cleared, so later Handle_5 contacts do nothing until a flag is
                // set again.
                PlayerPrefs.SetInt("Level11", 0);
                PlayerPrefs.SetInt("Level15", 0);
            }

        }

    }

    void CameraFront()
    {
        GameObject main_camera = GameObject.Find("MainCamera");
        PlayArea getplayarea = main_camera.GetComponent<PlayArea>();
        getplayarea.Jscript.angle = 0;

    }
}
