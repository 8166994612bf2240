/*
 * The follow camera on MainCamera. StartMethod picks the driven truck; each frame after the trucks
 * have moved it stands distance back and height up from that truck, angle degrees about the truck's
 * up axis from straight behind (0 behind, 90 beside), and looks at it. The trucks drive along their
 * right axis (CarDriver pushes them along transform.right), so behind is against it.
 */
using UnityEngine;
using System.Collections;

public class CarCamera : MonoBehaviour {

	public float height;
	public float distance;
	public float angle;
	public GameObject car;

	public void StartMethod () {
		car = GetComponent<PlayArea>().UserCar[PlayerPrefs.GetInt("MySnowTruck")];
	}

	void LateUpdate () {
		if (car == null)
			return;
		Vector3 behind = Quaternion.AngleAxis(angle, car.transform.up) * -car.transform.right;
		transform.position = car.transform.position + behind * distance + car.transform.up * height;
		transform.LookAt(car.transform);
	}
}
