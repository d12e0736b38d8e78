/*
 * Cycles the selected jeep's three cameras each time this GUI texture is clicked: steering view,
 * then engine view, then the default controller camera, then back to steering. Each click picks
 * the camera set from the same unlock flag and SelectCar.SelectedCar test used elsewhere, and
 * Counter carries the step from one click to the next.
 */
using UnityEngine;

public class CameraViewHandlingButton : MonoBehaviour {
	public GameObject RCC_Camera;
	public GameObject SteeringCamera;
	public GameObject Engine_Camera;
	public GameObject RCC_Camera2;
	public GameObject SteeringCamera2;
	public GameObject Engine_Camera2; 
	public GameObject RCC_Camera3;
	public GameObject SteeringCamera3;
	public GameObject Engine_Camera3;
	/// <summary>
	/// Counter holds the next view to show; it starts at 0 and is wrapped back to 0 once it passes
	/// 2, so the order repeats every three clicks.
	/// </summary>
	int Counter ;
	public bool OnlyOnce ;
 	public GameObject DisableCameraButton_InPassengerView;  
	int CameraNumber;
	
	void Awake(){
	}
	// Update is called once per frame
	void Update () {
		// Acts only on the frame the button goes down and only when the pointer is over this
		// texture, so holding the press does not keep cycling.
		if(Input.GetMouseButtonDown(0)){						
			if(GetComponent<GUITexture>().HitTest(Input.mousePosition)){
				print(Counter);
				// Example: after three clicks Counter is 3, so the fourth click resets it and
				// shows the steering view again.
				if(Counter>2){
					Counter = 0;
				}
					// Each step enables exactly one of the three cameras for the matching car; if
					// no car's flag and selection match, no camera changes but Counter still
					// advances.
					if(Counter == 0){
							if (PlayerPrefs.GetInt ("Car1") != 0 && SelectCar.SelectedCar == 1 ) {
										print("Car-1");
										RCC_Camera.gameObject.SetActive(false);
										SteeringCamera.gameObject.SetActive(true);
										Engine_Camera.gameObject.SetActive(false);
								} else if (PlayerPrefs.GetInt ("Car2") != 0 && SelectCar.SelectedCar == 2) {
										print("Car-2");
										RCC_Camera2.gameObject.SetActive(false);
										SteeringCamera2.gameObject.SetActive(true);
										Engine_Camera2.gameObject.SetActive(false);
								} else if (PlayerPrefs.GetInt ("Car3") != 0 && SelectCar.SelectedCar == 3) {
										print("Car-3");
										RCC_Camera3.gameObject.SetActive(false);
										SteeringCamera3.gameObject.SetActive(true);
										Engine_Camera3.gameObject.SetActive(false);
								}
					}
					else if(Counter == 1){
							if (PlayerPrefs.GetInt ("Car1") != 0 && SelectCar.SelectedCar == 1 ) {
									RCC_Camera.gameObject.SetActive(false);
										SteeringCamera.gameObject.SetActive(false);
										Engine_Camera.gameObject.SetActive(true);}
							else if (PlayerPrefs.GetInt ("Car2") != 0 && SelectCar.SelectedCar == 2) {
									RCC_Camera2.gameObject.SetActive(false);
										SteeringCamera2.gameObject.SetActive(false);
										Engine_Camera2.gameObject.SetActive(true);
								}
							else if (PlayerPrefs.GetInt ("Car3") != 0 &&SelectCar.SelectedCar == 3) {
									RCC_Camera3.gameObject.SetActive(false);
										SteeringCamera3.gameObject.SetActive(false);
										Engine_Camera3.gameObject.SetActive(true);
								}
					}
					else if(Counter == 2){
							if (PlayerPrefs.GetInt ("Car1") != 0 && SelectCar.SelectedCar == 1 ) {
									RCC_Camera.gameObject.SetActive(true);
										SteeringCamera.gameObject.SetActive(false);
										Engine_Camera.gameObject.SetActive(false);
								} else if (PlayerPrefs.GetInt ("Car2") != 0 && SelectCar.SelectedCar == 2) {
									RCC_Camera2.gameObject.SetActive(true);
										SteeringCamera2.gameObject.SetActive(false);
										Engine_Camera2.gameObject.SetActive(false);
								}
							else if (PlayerPrefs.GetInt ("Car3") != 0 && SelectCar.SelectedCar == 3) {
									RCC_Camera3.gameObject.SetActive(true);
										SteeringCamera3.gameObject.SetActive(false);
										Engine_Camera3.gameObject.SetActive(false);
								}
					}
				Counter++;

		}

		}
	}}
