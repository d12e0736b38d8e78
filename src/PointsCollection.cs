/*
 * Holds the level's checkpoint list, camera objects and completion objects, and resets the static
 * checkpoint state that PointCollision instances share and read through transform.parent.
 */
using UnityEngine;

public class PointsCollection : MonoBehaviour {
	public GameObject[] Points;
	public static int Index;
	public static bool Brake;
	public static GameObject CurrentPoint=null;
	public GameObject LevelComplete;
	public GameObject Car1Cam1;
	public GameObject Car1Cam2;
	public GameObject Car1Cam3;
	public GameObject Car2Cam1;
	public GameObject Car2Cam2;
	public GameObject Car2Cam3;
	public GameObject Car3Cam1;
	public GameObject Car3Cam2;
	public GameObject Car3Cam3;
	public GameObject[] DisableObject_WhenLevelCompletes;
	// Use this for initialization
	void Awake () {
	

		// Saves the scene name so a restart can reload this level. Index and Brake are static and
		// outlive scene loads, so they are cleared here.
		PlayerPrefs.SetString("RestartLevelName",Application.loadedLevelName);
		Brake=false;
		Index=0;
	}
	
	void Start()
	{
		// Points must hold at least one entry.
		CurrentPoint=Points[0];
		
	}
	
	void OnTriggerEnter(Collider col)
	{
		print (col.gameObject.name);
	}
	void OnCollisionEnter(Collision col)
	{
		print (col.gameObject.name);
	}
	
}
