/*
 * Lets a clickable GUITexture page through three car objects, showing one at a time. An instance
 * named "Next Button" steps the shared counter forward and any other instance steps it back, both
 * wrapping within 0 to 2. After each step the matching car is shown, the other two are hidden, and
 * CarSelectedIndex takes the same value.
 */
using UnityEngine;

public class Button_Which_Show_Car_OneByOne : MonoBehaviour
{
    /// <summary>
    /// Static, so the forward and back buttons share one counter. Each instance's Awake puts it
    /// back to 0.
    /// </summary>
    public static int CounterForCar = 0;

    public GameObject Car1;
    public GameObject Car2;
    public GameObject Car3;
    public static int CarSelectedIndex;
    public GameObject LockText;

    void Awake()
    {

        LockText.gameObject.SetActive(false);

        // Resetting here means each load of the scene starts on Car1 with index 0.
        CounterForCar = 0;
        if (CounterForCar == 0)
        {
            CarSelectedIndex = 0;
            Car1.SetActive(true);
            Car2.SetActive(false);
            Car3.SetActive(false);
        }
        else if (CounterForCar == 1)
        {
            CarSelectedIndex = 1;
            Car2.SetActive(true);
            Car1.SetActive(false);
            Car3.SetActive(false);

        }
        else if (CounterForCar == 2)
        {
            CarSelectedIndex = 2;
            Car3.SetActive(true);
            Car2.SetActive(false);
            Car1.SetActive(false);

        }
    }

    // Update is called once per frame
    void Update()
    {

        if (Input.GetMouseButtonDown(0))
        {

            // HitTest checks the mouse's screen position against this object's own GUITexture, so
            // clicks anywhere else are ignored.
            if (this.GetComponent<GUITexture>().HitTest(Input.mousePosition))
            {

                if (this.gameObject.name == "Next Button")
                {
                    // Wraps at the ends: from 2 a forward click goes to 0, and from 0 a back click
                    // goes to 2.
                    if (CounterForCar < 2)
                    {
                        CounterForCar++;
                    }
                    else
                    {
                        CounterForCar = 0;

                    }

                }
                else
                {
                    if (CounterForCar > 0)
                    {

                        CounterForCar--;
                    }
                    else
                    {
                        CounterForCar = 2;
                    }

                }


                if (CounterForCar == 0)
                {
                    LockText.gameObject.SetActive(false);

                    CarSelectedIndex = 0;
                    Car1.SetActive(true);
                    Car2.SetActive(false);
                    Car3.SetActive(false);
                }
                else if (CounterForCar == 1)
                {



                    LockText.gameObject.SetActive(false);
                    CarSelectedIndex = 1;
                    Car2.SetActive(true);
                    Car1.SetActive(false);
                    Car3.SetActive(false);

                }
                else if (CounterForCar == 2)
                {
                    LockText.gameObject.SetActive(false);


                    CarSelectedIndex = 2;
                    Car3.SetActive(true);
                    Car2.SetActive(false);
                    Car1.SetActive(false);

                }

            }
        }

    }

    void ChangeOpacity(GUITexture Obj)
    {
        Color col = Obj.color;
        col.a = 0.2f;
        Obj.color = col;
    }
}
