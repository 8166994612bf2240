/*
 * Orbits the camera around the Target picked by the saved MyBus index at 20 degrees per second
 * while facing it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CamCam : MonoBehaviour {

	public GameObject[] Target;

	void Update () {
	
		transform.RotateAround (Target[PlayerPrefs.GetInt("MyBus")].transform.position, Vector3.up, 20 * Time.deltaTime);
		transform.LookAt (Target[PlayerPrefs.GetInt("MyBus")].transform);

	}
}
