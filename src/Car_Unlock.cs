/*
 * Activates only the selected car at scene start, and only if that car's PlayerPrefs flag (Car1,
 * Car2 or Car3) is nonzero; SelectCar.SelectedCar counts from 1.
 */
using UnityEngine;

public class Car_Unlock : MonoBehaviour
{
    public GameObject Car1;
    public GameObject Car2;
    public GameObject Car3;

    // Start is called before the first frame update
    void Start()
    {

        // If the selected car's flag is 0 or unset, no branch runs and all three cars keep the
        // active state set in the scene.
        if (PlayerPrefs.GetInt("Car1") != 0 && SelectCar.SelectedCar == 1)
        {
            Car1.gameObject.SetActive(true);
            Car2.gameObject.SetActive(false);
            Car3.gameObject.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Car2") != 0 && SelectCar.SelectedCar == 2)
        {
            Car1.gameObject.SetActive(false);
            Car2.gameObject.SetActive(true);
            Car3.gameObject.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Car3") != 0 && SelectCar.SelectedCar == 3)
        {
            Car1.gameObject.SetActive(false);
            Car2.gameObject.SetActive(false);
            Car3.gameObject.SetActive(true);
        }



    }

}
