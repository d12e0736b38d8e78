/*
 * Counts down a per-level time limit once a second and shows it as minutes and seconds in this
 * object's GUIText. When it reaches zero, it sets the static TimerOver flag, saves the scene name
 * for a restart and enables the FadeScript.
 */
using UnityEngine;

public class TimerClass : MonoBehaviour
{
	public static bool TimerOver=false;
	float time;
	public static bool PackageIsDropped;
	int minutes;
	int seconds;
	string now;	
	int TotalPackage;
	void Awake()
	{
		// LevelSelected values 1 to 15 each map to a limit in seconds. Any other value leaves time
		// at 0, so Update ends the timer on the first frame.
		if(PlayerPrefs.GetInt("LevelSelected")==1)
		{
			time = 120;
		}
		else if(PlayerPrefs.GetInt("LevelSelected")==2)
		{
			time = 160;
		}
		else if(PlayerPrefs.GetInt("LevelSelected")==3)
		{
			time =190;
		}
		else if(PlayerPrefs.GetInt("LevelSelected")==4)
		{
			time = 170;
		}
		else if(PlayerPrefs.GetInt("LevelSelected")==5)
		{
			time = 200;
		}
		else if(PlayerPrefs.GetInt("LevelSelected")==6)
		{
			time = 210;
		}
		else if(PlayerPrefs.GetInt("LevelSelected")==7)
		{
			time =220;
		}
		else if(PlayerPrefs.GetInt("LevelSelected")==8)
		{
			time = 240;
		}
		else if(PlayerPrefs.GetInt("LevelSelected")==9)
		{
			time = 260;
		}
		else if(PlayerPrefs.GetInt("LevelSelected")==10)
		{
			time = 220;
		}
		else if(PlayerPrefs.GetInt("LevelSelected")==11)
		{
			time =210;
		}
		else if(PlayerPrefs.GetInt("LevelSelected")==12)
		{
			time = 120;
		}
		else if(PlayerPrefs.GetInt("LevelSelected")==13)
		{
			time = 260;
		}
		else if(PlayerPrefs.GetInt("LevelSelected")==14)
		{
			time =280 ;
		}
		else if(PlayerPrefs.GetInt("LevelSelected")==15)
		{
			time = 300;
		}
			
		// FadeScript stays off until the time runs out.
		gameObject.GetComponent<FadeScript>().enabled=false;
	}
	void Start()
	{
		minutes = Mathf.FloorToInt(time / 60F);
		seconds = Mathf.FloorToInt(time - minutes * 60);
		
		// Takes one second off every second, starting one second after Start, down to 0.
		InvokeRepeating("decreaseTimeRemaining", 1f, 1f);
	}
	
	// Update is called once per frame
	void Update()
	{
		// Once time reaches 0 this stays true, so these steps repeat on every later frame.
		if(time==0 )
		{
			
			TimerOver=true;
			PlayerPrefs.SetString("RestartLevelName",Application.loadedLevelName);
			gameObject.GetComponent<FadeScript>().enabled=true;
			
		}
		
		
		minutes = Mathf.FloorToInt(time / 60F);
		seconds = Mathf.FloorToInt(time - minutes * 60);
		// With 190 seconds, minutes is 3 and seconds is 190 - 180 = 10, shown as "3:10". With 65
		// seconds, the display is "1:05".
		now = string.Format("{0:0}:{1:00}",  minutes,seconds);
		transform.gameObject.GetComponent<GUIText>().text=now;
		
	
	}
	
	
	
	
	void decreaseTimeRemaining()
	{
		// The check stops time below 0, which the exact comparison with 0 in Update depends on.
		if(time>0)
		time--;
		
		minutes = Mathf.FloorToInt(time / 60F);
		seconds = Mathf.FloorToInt(time - minutes * 60);
		now = string.Format("{0:0}:{1:00}", minutes,seconds);
		
	}
	
}
