/*
 * Raises the static ResetCar flag on every frame that a held press is over this GUI texture.
 */
using UnityEngine;

public class ResetCarButton : MonoBehaviour {
	public static bool ResetCar = false;
	// Use this for initialization
	void Start () {	
	}
	
	
	void Update () {
		if(Input.GetMouseButton(0)){						
			if(GetComponent<GUITexture>().HitTest(Input.mousePosition)){
			print("INS" );
			ResetCar = true;
		}

		}
	}

}
