/*
 * Plays the game without a device, from the main menu through level 1. It loads the Loading scene
 * and clicks Play, Stage 1 and Play by name. It then drives Car1 with the throttle axis while
 * turning the wheels itself, triggers each checkpoint in turn, and clicks Next Level. Each
 * Host.Click or Host.Frame runs whole frames, and a level load asked for during a frame happens at
 * that frame's end, so lookups by name right after a click already see the new scene. Progress is
 * read back through PlayerPrefs, static fields and object lookups, and printed after each step.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// The start. It does the host's part on the engine stand-in, as Unity and a player would: builds
/// each scene, runs frames, clicks and drives. It plays level 1 from the menu and prints each step.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Scenes.Register();
        Console.WriteLine("== Menu (scene \"Loading\")");
        Host.Load("Loading");
        // One frame first, so the menu's scripts get Awake and Start before the press frame that
        // Click runs.
        Host.Frame();
        Console.WriteLine("== Clicking Play");
        Host.Click(GameObject.Find("Play"));
        Console.WriteLine("Menu=" + PlayerPrefs.GetInt("Menu") + ", now in \"" + Application.loadedLevelName + "\", open: " + OpenStages());

        Console.WriteLine("== Clicking Stage 1");
        Host.Click(GameObject.Find("Stage 1"));
        Console.WriteLine("LevelSelected=" + PlayerPrefs.GetInt("LevelSelected") + ", now in \"" + Application.loadedLevelName
            + "\", showing car " + (Button_Which_Show_Car_OneByOne.CarSelectedIndex + 1) + "; clicking Play");
        Host.Click(GameObject.Find("Play"));

        GameObject car = GameObject.Find("Car1");
        CarController controller = car.GetComponent<CarController>();
        Console.WriteLine("== \"" + Application.loadedLevelName + "\": car " + SelectCar.SelectedCar + " at " + car.transform.position
            + ", heading " + car.transform.eulerAngles.y.ToString("0.0") + ", timer " + GameObject.Find("Time").GetComponent<GUIText>().text);

        Console.WriteLine("== Full throttle for 4 s (the host turns the wheels by their torque)");
        Host.SetAxis("Vertical", 1);
        for (int frame = 1; frame <= 200; frame++)
        {
            foreach (AxleInfo axle in controller.axleInfos)
                foreach (WheelInfo wheel in new[] { axle.leftWheel, axle.rightWheel })
                    wheel.collider.rpm += wheel.collider.motorTorque * 0.002f;
            Host.Frame();
            // Every 50 frames, one second of game time at time scale 1, so four status lines in
            // all.
            if (frame % 50 == 0)
                Console.WriteLine("gear " + controller.transmission.gear + ", engine " + controller.engine.currentRpm.ToString("0") + " rpm, rear wheel torque "
                    + controller.axleInfos[1].leftWheel.torque.ToString("0") + ", rear axle " + controller.axleInfos[1].axleRpm.ToString("0") + " rpm, tail lights "
                    + controller.lighting.rearLeft.intensity + ", timer " + GameObject.Find("Time").GetComponent<GUIText>().text);
        }
        Host.SetAxis("Vertical", 0);

        Console.WriteLine("== Driving through the checkpoints");
        GameObject body = GameObject.Find("Body");
        for (int passed = 1; passed <= 5; passed++)
        {
            // Moves the car onto the active checkpoint and hands that checkpoint the car Body's
            // BoxCollider, as if the car had driven into its trigger; the frame after lets the
            // scripts react.
            GameObject point = PointsCollection.CurrentPoint;
            car.transform.position = point.transform.position;
            point.SendMessage("OnTriggerEnter", body.GetComponent<BoxCollider>());
            Host.Frame();
            GameObject arrow = GameObject.Find("Arrow");
            // Once no Arrow is found, the line shows where the FireWorks copy was placed instead
            // of the arrow's heading.
            Console.WriteLine(point.name + " passed: coins " + PlayerPrefs.GetInt("Coins") + (arrow != null
                ? ", arrow heading " + arrow.transform.eulerAngles.y.ToString("0.0") + " to " + PointsCollection.CurrentPoint.name
                : ", arrow hidden, fireworks at " + GameObject.Find("FireWorks(Clone)").transform.position + ", Brake=" + PointsCollection.Brake));
        }
        // 60 more frames, 1.2 s of game time, let Invoke calls that fall due in that time run
        // before the checks below.
        for (int frame = 0; frame < 60; frame++)
            Host.Frame();
        Console.WriteLine("Level complete shown; chase camera " + (GameObject.Find("Car1 Chase Camera").GetComponent<RCCCarCamera>().enabled ? "on" : "off")
            + ", camera orbiting the car: " + GameObject.Find("Car1 Chase Camera").GetComponent<CameraRotation>().enabled
            + ", timer shown: " + (GameObject.Find("Time") != null));

        Console.WriteLine("== Clicking Next Level");
        Host.Click(GameObject.Find("Next Level"));
        Host.Frame();
        Console.WriteLine("WhichLevel=" + PlayerPrefs.GetInt("WhichLevel") + ", now in \"" + Application.loadedLevelName + "\", open: " + OpenStages());
    }

    /// <summary>
    /// A stage counts as open when its button's texture is not the LookTexture, compared by
    /// reference; this needs the object named Stages, which among these scenes only SelectLevel
    /// builds.
    /// </summary>
    static string OpenStages()
    {
        StagesEnables stages = GameObject.Find("Stages").GetComponent<StagesEnables>();
        return string.Join(", ", stages.StagesObjects.Where(s => s.GetComponent<GUITexture>().texture != stages.LookTexture).Select(s => s.gameObject.name));
    }
}
