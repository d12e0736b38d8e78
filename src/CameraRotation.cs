/*
 * Keeps the camera facing the selected jeep and circles it about the world up axis; the jeep is
 * chosen once at start from saved unlock flags and the current selection.
 */
using UnityEngine;

public class CameraRotation : MonoBehaviour {
	public GameObject Jeep1;
	public GameObject Jeep2;
	public GameObject Jeep3;
	public GameObject target;
	private Vector3 point;
	float speedMod = 2.0f;
	// Use this for initialization
	void Start () {
		if (PlayerPrefs.GetInt ("Car1") != 0 && SelectCar.SelectedCar == 1 ) {
						target = Jeep1;
				} else if (PlayerPrefs.GetInt ("Car2") != 0 && SelectCar.SelectedCar == 2 ) {
						target = Jeep2;
				} else if (PlayerPrefs.GetInt ("Car3") != 0 && SelectCar.SelectedCar == 3 ) {
						target = Jeep3;
				}

	}
	
	 
	void Update () {
		point = target.transform.position;
		transform.LookAt(point);
		// With speedMod at 2 this turns 40 degrees per second, so one full orbit takes 9 seconds.
		transform.RotateAround(point,new Vector3(0.0f,1.0f,0.0f),20 * Time.deltaTime * speedMod);
	}
}
