/*
 * Places all three cars at one start pose, chosen in Start by the saved LevelSelected preference.
 * Each level from 1 to 15 has its own hard-coded world position and Euler rotation, and the same
 * pair is written to Car1, Car2 and Car3. The checks are separate ifs rather than an else chain,
 * but each compares against a different constant, so at most one of them matches. Any other value,
 * including the 0 that PlayerPrefs returns when the key was never saved, leaves the cars where the
 * scene placed them.
 */
using UnityEngine;

public class CarSpawnPosition : MonoBehaviour
{
    public GameObject Car1;
    public GameObject Car2;
    public GameObject Car3;
    // Start is called before the first frame update
    void Start()
    {
        // The preference is read only when Start runs, so a later change to it applies the next
        // time this object starts.
        if (PlayerPrefs.GetInt("LevelSelected") == 1)
        {
            Vector3 Spawn_Position = new Vector3(384.73f, -10.64f, 879.61f);
            // 371.1365 on y is the same heading as the 11.13652 used for level 2, and the x angle
            // matches too. 362.8823 on z is a roll of 2.8823, so the two levels differ only in
            // roll.
            Vector3 Spawn_Rotation = new Vector3(7.986862f, 371.1365f, 362.8823f);

            // The same pose goes to all three cars, so it does not matter which one is active.
            Car1.transform.position = Spawn_Position;
            Car2.transform.position = Spawn_Position;
            Car3.transform.position = Spawn_Position;


            // Position and eulerAngles are both absolute world values, so the order of these two
            // steps does not change the result.
            Car1.transform.eulerAngles = Spawn_Rotation;
            Car2.transform.eulerAngles = Spawn_Rotation;
            Car3.transform.eulerAngles = Spawn_Rotation;
        }
        if (PlayerPrefs.GetInt("LevelSelected") == 2)
        {
            Vector3 Spawn_Position = new Vector3(349.06f, -1.74f, 1226.81f);
            Vector3 Spawn_Rotation = new Vector3(7.986862f, 11.13652f, -4.071823f);

            Car1.transform.position = Spawn_Position;
            Car2.transform.position = Spawn_Position;
            Car3.transform.position = Spawn_Position;


            Car1.transform.eulerAngles = Spawn_Rotation;
            Car2.transform.eulerAngles = Spawn_Rotation;
            Car3.transform.eulerAngles = Spawn_Rotation;
        }
        if (PlayerPrefs.GetInt("LevelSelected") == 3)
        {
            Vector3 Spawn_Position = new Vector3(366.53f, 8f, 1409.34f);
            // 367.4 on y is a heading of 7.4 and 355.2377 on z a roll of -4.7623. Unity reduces
            // Euler angles past 360 or below 0 the same way in every block.
            Vector3 Spawn_Rotation = new Vector3(0.7803802f, 367.4f, 355.2377f);

            Car1.transform.position = Spawn_Position;
            Car2.transform.position = Spawn_Position;
            Car3.transform.position = Spawn_Position;


            Car1.transform.eulerAngles = Spawn_Rotation;
            Car2.transform.eulerAngles = Spawn_Rotation;
            Car3.transform.eulerAngles = Spawn_Rotation;


        }
        if (PlayerPrefs.GetInt("LevelSelected") == 4)
        {
            Vector3 Spawn_Position = new Vector3(846.98f, -43.78f, 707.44f);
            // 360.6235 on z is a roll of 0.6235.
            Vector3 Spawn_Rotation = new Vector3(4.785309f, 95.54852f, 360.6235f);


            Car1.transform.position = Spawn_Position;
            Car2.transform.position = Spawn_Position;
            Car3.transform.position = Spawn_Position;


            Car1.transform.eulerAngles = Spawn_Rotation;
            Car2.transform.eulerAngles = Spawn_Rotation;
            Car3.transform.eulerAngles = Spawn_Rotation;

        }

        if (PlayerPrefs.GetInt("LevelSelected") == 5)
        {
            Vector3 Spawn_Position = new Vector3(1296.56f, -25.72f, 848.13f);
            Vector3 Spawn_Rotation = new Vector3(3.233765f, 46.36758f, 355.7856f);


            Car1.transform.position = Spawn_Position;
            Car2.transform.position = Spawn_Position;
            Car3.transform.position = Spawn_Position;


            Car1.transform.eulerAngles = Spawn_Rotation;
            Car2.transform.eulerAngles = Spawn_Rotation;
            Car3.transform.eulerAngles = Spawn_Rotation;

        }
        if (PlayerPrefs.GetInt("LevelSelected") == 6)
        {
            Vector3 Spawn_Position = new Vector3(599.79f, 16.23f, 1814.53f);
            Vector3 Spawn_Rotation = new Vector3(-3.689011f, 227.9068f, 3.113159f);


            Car1.transform.position = Spawn_Position;
            Car2.transform.position = Spawn_Position;
            Car3.transform.position = Spawn_Position;


            Car1.transform.eulerAngles = Spawn_Rotation;
            Car2.transform.eulerAngles = Spawn_Rotation;
            Car3.transform.eulerAngles = Spawn_Rotation;

        }
        if (PlayerPrefs.GetInt("LevelSelected") == 7)
        {
            Vector3 Spawn_Position = new Vector3(2434.6f, -47.02f, 1586.86f);
            // 361.3948 on x is a pitch of 1.3948, and 374.8778 on y a heading of 14.8778.
            Vector3 Spawn_Rotation = new Vector3(361.3948f, 374.8778f, -4.620148f);


            Car1.transform.position = Spawn_Position;
            Car2.transform.position = Spawn_Position;
            Car3.transform.position = Spawn_Position;


            Car1.transform.eulerAngles = Spawn_Rotation;
            Car2.transform.eulerAngles = Spawn_Rotation;
            Car3.transform.eulerAngles = Spawn_Rotation;

        }
        if (PlayerPrefs.GetInt("LevelSelected") == 8)
        {
            Vector3 Spawn_Position = new Vector3(1257.65f, -46.36f, 1751.27f);
            // -82.59744 on y is the same heading as 277.40256.
            Vector3 Spawn_Rotation = new Vector3(-4.762726f, -82.59744f, 359.222f);


            Car1.transform.position = Spawn_Position;
            Car2.transform.position = Spawn_Position;
            Car3.transform.position = Spawn_Position;


            Car1.transform.eulerAngles = Spawn_Rotation;
            Car2.transform.eulerAngles = Spawn_Rotation;
            Car3.transform.eulerAngles = Spawn_Rotation;

        }
        if (PlayerPrefs.GetInt("LevelSelected") == 9)
        {
            Vector3 Spawn_Position = new Vector3(1438.97f, -61.43f, 591.55f);
            Vector3 Spawn_Rotation = new Vector3(4.469681f, 87.37f, 4.949051f);


            Car1.transform.position = Spawn_Position;
            Car2.transform.position = Spawn_Position;
            Car3.transform.position = Spawn_Position;


            Car1.transform.eulerAngles = Spawn_Rotation;
            Car2.transform.eulerAngles = Spawn_Rotation;
            Car3.transform.eulerAngles = Spawn_Rotation;

        }
        if (PlayerPrefs.GetInt("LevelSelected") == 10)
        {

            Vector3 Spawn_Position = new Vector3(2390.4f, -13.3f, 692.2f);
            // 364.7973 on x is a pitch of 4.7973.
            Vector3 Spawn_Rotation = new Vector3(364.7973f, 253.3376f, 357.0236f);


            Car1.transform.position = Spawn_Position;
            Car2.transform.position = Spawn_Position;
            Car3.transform.position = Spawn_Position;


            Car1.transform.eulerAngles = Spawn_Rotation;
            Car2.transform.eulerAngles = Spawn_Rotation;
            Car3.transform.eulerAngles = Spawn_Rotation;

        }

        if (PlayerPrefs.GetInt("LevelSelected") == 11)
        {
            Vector3 Spawn_Position = new Vector3(166.5f, -53f, 631.2f);
            // 424.702 on y is a heading of 64.702, and 363.6624 on z a roll of 3.6624.
            Vector3 Spawn_Rotation = new Vector3(-4.297043f, 424.702f, 363.6624f);


            Car1.transform.position = Spawn_Position;
            Car2.transform.position = Spawn_Position;
            Car3.transform.position = Spawn_Position;


            Car1.transform.eulerAngles = Spawn_Rotation;
            Car2.transform.eulerAngles = Spawn_Rotation;
            Car3.transform.eulerAngles = Spawn_Rotation;

        }
        if (PlayerPrefs.GetInt("LevelSelected") == 12)
        {
            Vector3 Spawn_Position = new Vector3(1822.74f, -7.2f, 667.44f);
            // 364.4697 on x equals 4.4697. With z at 4.949051, this level shares its pitch and
            // roll with levels 9, 13, 14 and 15.
            Vector3 Spawn_Rotation = new Vector3(364.4697f, 44.71953f, 4.949051f);


            Car1.transform.position = Spawn_Position;
            Car2.transform.position = Spawn_Position;
            Car3.transform.position = Spawn_Position;


            Car1.transform.eulerAngles = Spawn_Rotation;
            Car2.transform.eulerAngles = Spawn_Rotation;
            Car3.transform.eulerAngles = Spawn_Rotation;

        }
        if (PlayerPrefs.GetInt("LevelSelected") == 13)
        {
            Vector3 Spawn_Position = new Vector3(2286.44f, -68.76f, 1625.06f);
            // -103.1 on y is the same heading as 256.9, so levels 13 and 14 start with one
            // rotation at different positions.
            Vector3 Spawn_Rotation = new Vector3(4.469681f, -103.1f, 4.949051f);


            Car1.transform.position = Spawn_Position;
            Car2.transform.position = Spawn_Position;
            Car3.transform.position = Spawn_Position;


            Car1.transform.eulerAngles = Spawn_Rotation;
            Car2.transform.eulerAngles = Spawn_Rotation;
            Car3.transform.eulerAngles = Spawn_Rotation;

        }
        if (PlayerPrefs.GetInt("LevelSelected") == 14)
        {
            Vector3 Spawn_Position = new Vector3(283.84f, 29.85f, 1603.91f);
            Vector3 Spawn_Rotation = new Vector3(4.469681f, 256.9f, 4.949051f);


            Car1.transform.position = Spawn_Position;
            Car2.transform.position = Spawn_Position;
            Car3.transform.position = Spawn_Position;


            Car1.transform.eulerAngles = Spawn_Rotation;
            Car2.transform.eulerAngles = Spawn_Rotation;
            Car3.transform.eulerAngles = Spawn_Rotation;

        }
        if (PlayerPrefs.GetInt("LevelSelected") == 15)
        {
            // Level 15 repeats level 9's position and rotation exactly, so both start the cars in
            // the same spot.
            Vector3 Spawn_Position = new Vector3(1438.97f, -61.43f, 591.55f);
            Vector3 Spawn_Rotation = new Vector3(4.469681f, 87.37f, 4.949051f);


            Car1.transform.position = Spawn_Position;
            Car2.transform.position = Spawn_Position;
            Car3.transform.position = Spawn_Position;


            Car1.transform.eulerAngles = Spawn_Rotation;
            Car2.transform.eulerAngles = Spawn_Rotation;
            Car3.transform.eulerAngles = Spawn_Rotation;
        }
    }
}
