/*
 * Unlocks cars from the saved coin total. On a click on this GUI texture, it loads Scene1 with the
 * chosen car, or shows a lock message if that car is locked.
 */
using UnityEngine;

public class SelectCar : MonoBehaviour {
	 public GameObject LockText;
	public static int SelectedCar;
	// Use this for initialization
	void Start () {
	
		// Unlock flags are only ever set to 1 here, never cleared, so a car stays unlocked if
		// coins later fall. With 1500 coins only Car2 is unlocked.
		if(PlayerPrefs.GetInt("Coins")>=1000)
		{
			PlayerPrefs.SetInt("Car2",1);
		}
		if(PlayerPrefs.GetInt("Coins")>=2000)
		{
			PlayerPrefs.SetInt("Car3",1);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	if(Input.GetMouseButtonDown(0) &&   GetComponent<GUITexture>().HitTest(Input.mousePosition))
	{
		
		// Button_Which_Show_Car_OneByOne.CounterForCar values 0, 1 and 2 pick cars 1, 2 and 3.
		// SelectedCar is static, so it survives the load of Scene1.
		if(Button_Which_Show_Car_OneByOne.CounterForCar==0)
		{
			PlayerPrefs.SetInt("Car1",1);
			SelectedCar=1;
			Application.LoadLevel("Scene1");
		}
		else if(Button_Which_Show_Car_OneByOne.CounterForCar==1)
			{
				// A zero or missing Car2 key means the car is locked.
				if(PlayerPrefs.GetInt("Car2")!=0  )
				{
				PlayerPrefs.SetInt("Car2",1);
				SelectedCar=2;
				Application.LoadLevel("Scene1");
				}
				else
				{
				LockText.gameObject.SetActive(true);
				LockText.GetComponent<GUIText>().text="Unlock When You Have 1000 Coins";
				print ("Car is locked");	
				}
			}
		else if(Button_Which_Show_Car_OneByOne.CounterForCar==2)
			{
				if(PlayerPrefs.GetInt("Car3")!=0  )
				{
					
				PlayerPrefs.SetInt("Car3",1);
				
				SelectedCar=3;
				
				Application.LoadLevel("Scene1");
				}
				else
				{
				LockText.gameObject.SetActive(true);
				LockText.GetComponent<GUIText>().text="Unlock When You Have 2000 Coins";
				print ("Car is locked");	
				}
			}
			
	}
	
	}
}
