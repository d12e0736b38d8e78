/*
 * Sets this GUIText's font size once at start in proportion to screen width, using a larger factor
 * for the lock and time labels.
 */
using UnityEngine;

public class GUITextSize : MonoBehaviour {
	float  difference ;
	// Use this for initialization
	void Start () {
		if(gameObject.name == "Loading Text")
							{
							// For a 1280-pixel-wide screen, 1280/8/100 is 1.6, which gives size
							// 28; the "LockText" divisor of 4 gives 57.
							difference = (Screen.width / 8f) / 100f;
							GetComponent<GUIText> ().fontSize=(int)(18 * difference);
							} else if(gameObject.name == "LockText")
										{
										difference = (Screen.width / 4f) / 100f;
										GetComponent<GUIText> ().fontSize=(int)(18 * difference);
										}  else if(gameObject.name == "Time")
													{
													difference = (Screen.width / 5f) / 100f;
													GetComponent<GUIText> ().fontSize=(int)(18 * difference);
													}	
							else						{
									difference = (Screen.width / 8f) / 100f;
									GetComponent<GUIText> ().fontSize=(int)(18 * difference);
								}
	}
}
