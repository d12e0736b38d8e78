/*
 * Registers one builder per scene name in Host.Scenes, which Host.Load runs after clearing the
 * previous scene's objects and timers. Each builder makes named GameObjects through Make, adds the
 * game's scripts to them, and fills the scripts' public fields with references to one another, so
 * the scripts find their partners as they would in the scene files. Buttons are GUITextures
 * centred on viewport points, so Host.Click and HitTest meet at the button's centre. Order of
 * creation matters where a builder looks objects up by name, as HudButton does for the pause
 * button. Panels made inactive keep their children's scripts from waking until the panel is
 * switched on.
 */
using UnityEngine;

/// <summary>
/// The host's part that Unity's scene files play: for each scene name, builds its objects with the
/// game's scripts on them, joined as the scenes join them. Art is not there: every texture is blank.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        Host.Scenes["Loading"] = Loading;
        Host.Scenes["MenuSetting"] = MenuSetting;
        Host.Scenes["SelectLevel"] = SelectLevel;
        Host.Scenes["CarSelection"] = CarSelection;
        Host.Scenes["Scene1"] = Scene1;
    }

    static GameObject Make(string name, GameObject parent = null)
    {
        GameObject made = new GameObject(name);
        // The null-conditional lets a missing parent give a root object.
        made.transform.parent = parent?.transform;
        return made;
    }

    /// <summary>An object with a 100 x 50 pixel GUITexture centred on a viewport point.</summary>
    static GameObject Button(string name, float x, float y, GameObject parent = null)
    {
        // The transform's x and y are read as a 0..1 viewport point, not world units.
        GameObject button = Make(name, parent);
        button.transform.position = new Vector3(x, y, 0);
        GUITexture texture = button.AddComponent<GUITexture>();
        texture.texture = new Texture2D();
        // The inset puts the 100 x 50 rectangle around the point: at x = .5, HitTest's left edge
        // is half the screen width minus 50, and Click aims at that edge plus 50, the centre.
        texture.pixelInset = new Rect(-50, -25, 100, 50);
        return button;
    }

    static MenuButtons MenuButton(string name, float x, float y, GameObject parent = null)
    {
        MenuButtons button = Button(name, x, y, parent).AddComponent<MenuButtons>();
        // A new blank texture per button keeps each button's textures distinct objects.
        button.ClickTexture = new Texture2D();
        return button;
    }

    static GameObject Text(string name, GameObject parent = null)
    {
        GameObject text = Make(name, parent);
        text.AddComponent<GUIText>();
        text.AddComponent<GUITextSize>();
        return text;
    }

    /// <summary>The main menu.</summary>
    static void Loading()
    {
        Make("Music").AddComponent<AudioSource>();
        GameObject loading = Make("Loading");
        Text("Loading Text", loading);
        MenuButtons play = MenuButton("Play", .5f, .6f);
        play.PlayButton = true;
        // The Play button gets the Loading object, parent of the Loading Text, to work with.
        play.Loading = loading;
        MenuButton("Close", .5f, .4f).CloseButton = true;
        MenuButton("Settings", .5f, .2f).MenuSettingButton = true;
        MenuButton("Rate Us", .1f, .1f).RateUsButton = true;
        MenuButton("More Games", .3f, .1f).MoreGamesButton = true;
        MenuButton("Goat Game", .7f, .1f).GoatGame_AD = true;
        MenuButton("Dog Game", .9f, .1f).DogGame_AD = true;
        // The two game link buttons share the same flag and differ only by name and place.
        MenuButton("Tank Assassin", .1f, .9f).GameLinkButton = true;
        MenuButton("Tank Game", .9f, .9f).GameLinkButton = true;
        Make("Ads").AddComponent<LoadingAdds>();
    }

    static void MenuSetting()
    {
        Make("Music").AddComponent<AudioSource>();
        MenuButton("Music Button", .3f, .5f).MenuMusicOnOffButton = true;
        MenuButton("Sound Button", .5f, .5f).SoundOnOfButton = true;
        MenuButton("Auto Target Button", .7f, .5f).AutoTargetButton = true;
        MenuButton("Steering Button", .5f, .3f).SteeringAndButtonButton = true;
        MenuButton("Back", .1f, .1f).BackToMenuButton = true;
    }

    /// <summary>Fifteen stages in three rows.</summary>
    static void SelectLevel()
    {
        StagesEnables stages = Make("Stages").AddComponent<StagesEnables>();
        stages.LookTexture = new Texture2D();
        // Both arrays are filled in step below, one button transform and one blank texture per
        // stage. None of the textures is the LookTexture, so every stage starts out looking open
        // until a script changes it.
        stages.StagesObjects = new Transform[15];
        stages.StageTexture = new Texture[15];
        for (int i = 0; i < 15; i++)
        {
            // Five columns at x = .1 to .9 in steps of .2, three rows at y = .8, .55 and .3; i / 5
            // is integer division. E.g. i = 7 gives x = .1 + 2 * .2 = .5 and y = .8 - 1 * .25 =
            // .55, named Stage 8.
            stages.StagesObjects[i] = Button("Stage " + (i + 1), .1f + i % 5 * .2f, .8f - i / 5 * .25f).transform;
            stages.StageTexture[i] = new Texture2D();
        }
    }

    static void CarSelection()
    {
        GameObject lockText = Text("LockText");
        GameObject[] cars = { Make("Car1"), Make("Car2"), Make("Car3") };
        foreach (string name in new[] { "Next Button", "Previous Button" })
        {
            // Next and Previous differ only in name and side; both hold the same three cars and
            // the same LockText.
            Button_Which_Show_Car_OneByOne browse = Button(name, name == "Next Button" ? .9f : .1f, .5f).AddComponent<Button_Which_Show_Car_OneByOne>();
            browse.Car1 = cars[0];
            browse.Car2 = cars[1];
            browse.Car3 = cars[2];
            browse.LockText = lockText;
        }
        // Play here carries SelectCar, not MenuButtons, and shares the LockText with the browse
        // buttons.
        Button("Play", .5f, .2f).AddComponent<SelectCar>().LockText = lockText;
    }

    /// <summary>A car: its Body, front steering and rear driven wheels, tail lights and exhaust.</summary>
    static GameObject Car(int number)
    {
        GameObject car = Make("Car" + number);
        car.AddComponent<AudioSource>();
        CarController controller = car.AddComponent<CarController>();
        // The Body's BoxCollider is the collider the checkpoints are handed when the car reaches
        // them.
        Make("Body", car).AddComponent<BoxCollider>();
        // Front axle first and rear second, so axleInfos[1] is the driven rear axle.
        controller.axleInfos = new[] { Axle(car, "Front"), Axle(car, "Rear") };
        controller.lighting.rearLeft = Make("Tail Light Left", car).AddComponent<Light>();
        controller.lighting.rearRight = Make("Tail Light Right", car).AddComponent<Light>();
        controller.smoke.exhaust = Make("Exhaust", car).AddComponent<ParticleSystem>();
        return car;
    }

    static AxleInfo Axle(GameObject car, string name)
    {
        // Any name but Front gives a driven, non-steering axle.
        bool front = name == "Front";
        return new AxleInfo { motor = !front, steering = front, steerCoeff = 1, leftWheel = Wheel(car, name + " Left"), rightWheel = Wheel(car, name + " Right") };
    }

    static WheelInfo Wheel(GameObject car, string name)
    {
        // The collider and the visual wheel are two separate child objects of the car.
        return new WheelInfo { collider = Make(name + " Wheel Collider", car).AddComponent<WheelCollider>(), visual = Make(name + " Wheel", car).transform };
    }

    /// <summary>One of a car's three views; only the chase view starts active and carries the package's camera parts.</summary>
    static GameObject View(GameObject[] cars, int car, string view)
    {
        // Named like Car1 Chase Camera, the name under which the view can be found later.
        GameObject camera = Make(cars[car].name + " " + view + " Camera", cars[car]);
        if (view == "Chase")
        {
            camera.AddComponent<RCCCarCamera>();
            camera.AddComponent<RCCCamManager>();
        }
        CameraRotation rotation = camera.AddComponent<CameraRotation>();
        // CameraRotation starts disabled on every view and knows all three cars.
        rotation.enabled = false;
        rotation.Jeep1 = cars[0];
        rotation.Jeep2 = cars[1];
        rotation.Jeep3 = cars[2];
        // Only the chase view is active, so the other two views' scripts stay asleep until a
        // script switches them on.
        camera.SetActive(view == "Chase");
        return camera;
    }

    /// <summary>The play scene: three cars, five checkpoints, the timer, the water, the stones and the HUD.</summary>
    static void Scene1()
    {
        GameObject[] cars = { Car(1), Car(2), Car(3) };
        // Indexed [car, view] with view 0 Chase, 1 Steering, 2 Engine; the camera button and the
        // checkpoints take their views from here.
        GameObject[,] views = new GameObject[3, 3];
        for (int car = 0; car < 3; car++)
        {
            views[car, 0] = View(cars, car, "Chase");
            views[car, 1] = View(cars, car, "Steering");
            views[car, 2] = View(cars, car, "Engine");
        }
        GameObject setup = Make("Level Setup");
        CarSpawnPosition spawn = setup.AddComponent<CarSpawnPosition>();
        spawn.Car1 = cars[0];
        spawn.Car2 = cars[1];
        spawn.Car3 = cars[2];
        Car_Unlock unlock = setup.AddComponent<Car_Unlock>();
        unlock.Car1 = cars[0];
        unlock.Car2 = cars[1];
        unlock.Car3 = cars[2];

        GameObject levelComplete = Make("Level Complete");
        // Both panels start inactive, so the Next Level and Retry buttons made under them stay
        // asleep until a panel is shown.
        levelComplete.SetActive(false);
        GameObject gameOver = Make("Game Over");
        gameOver.SetActive(false);
        GameObject level = Make("Level");
        GameObject pauseMenu = Make("Pause Menu");

        GameObject time = Text("Time");
        time.AddComponent<TimerClass>();
        // The timer's FadeScript is left enabled, unlike the water's below.
        Fade(time, levelComplete, gameOver, level);
        GameObject cameraButton = Button("Camera Button", .95f, .7f);
        CameraViewHandlingButton cameraViews = cameraButton.AddComponent<CameraViewHandlingButton>();
        // The plain names belong to car 1, the names ending in 2 and 3 to cars 2 and 3.
        cameraViews.RCC_Camera = views[0, 0];
        cameraViews.SteeringCamera = views[0, 1];
        cameraViews.Engine_Camera = views[0, 2];
        cameraViews.RCC_Camera2 = views[1, 0];
        cameraViews.SteeringCamera2 = views[1, 1];
        cameraViews.Engine_Camera2 = views[1, 2];
        cameraViews.RCC_Camera3 = views[2, 0];
        cameraViews.SteeringCamera3 = views[2, 1];
        cameraViews.Engine_Camera3 = views[2, 2];
        GameObject resetButton = Button("Reset Button", .95f, .5f);
        resetButton.AddComponent<ResetCarButton>();
        // The HUD that pausing and resuming switch; the pause button itself is not in it.
        GameObject[] hud = { time, cameraButton, resetButton };

        // Made before the other HUD buttons because HudButton finds Pause Button by name; its own
        // lookup finds itself, and later buttons find it too.
        MenuButtons pause = HudButton("Pause Button", .95f, .9f, null, pauseMenu, hud);
        pause.PauseUnpauseButton = true;
        HudButton("Resume", .5f, .6f, pauseMenu, pauseMenu, hud).ResumeButton = true;
        HudButton("Restart", .5f, .4f, pauseMenu, pauseMenu, hud).RestartButton = true;
        HudButton("Menu", .5f, .2f, pauseMenu, pauseMenu, hud).PauseBackToMenu = true;
        HudButton("Next Level", .7f, .3f, levelComplete, pauseMenu, hud).NextLevelButton = true;
        HudButton("Retry", .3f, .3f, gameOver, pauseMenu, hud).RetryButton = true;

        GameObject points = Make("Points");
        PointsCollection collection = points.AddComponent<PointsCollection>();
        collection.Points = new GameObject[5];
        for (int i = 0; i < 5; i++)
        {
            collection.Points[i] = Make("Point " + (i + 1), points);
            // Points climb from (390, -10, 940) by 15 in x and 60 in z, so Point 5 sits at (450,
            // -10, 1180).
            collection.Points[i].transform.position = new Vector3(390 + i * 15, -10, 940 + i * 60);
            collection.Points[i].AddComponent<PointCollision>();
            // Only Point 1 starts active; the others start inactive.
            collection.Points[i].SetActive(i == 0);
        }
        collection.LevelComplete = levelComplete;
        collection.Car1Cam1 = views[0, 0];
        collection.Car1Cam2 = views[0, 1];
        collection.Car1Cam3 = views[0, 2];
        collection.Car2Cam1 = views[1, 0];
        collection.Car2Cam2 = views[1, 1];
        collection.Car2Cam3 = views[1, 2];
        collection.Car3Cam1 = views[2, 0];
        collection.Car3Cam2 = views[2, 1];
        collection.Car3Cam3 = views[2, 2];
        // The pause button is listed here separately, since it is not in the hud array.
        collection.DisableObject_WhenLevelCompletes = new[] { time, cameraButton, resetButton, pause.gameObject };

        GameObject arrow = Make("Arrow");
        // The arrow starts at a fixed spot of its own, not at a checkpoint.
        arrow.transform.position = new Vector3(384.73f, -8, 879.61f);
        arrow.AddComponent<ArrowRotation>();

        ParticleScript particles = Make("Particles").AddComponent<ParticleScript>();
        // These are the originals that ParticleScript copies; the copies are what get played.
        particles.FireWorks = Make("FireWorks").AddComponent<ParticleSystem>();
        particles.WaterDrop = Make("WaterDrop").AddComponent<ParticleSystem>();
        GameObject sounds = Make("Sound Effects");
        sounds.transform.position = new Vector3(400, 0, 1000);
        // The clip's name is what AudioSource.PlayClipAtPoint prints.
        sounds.AddComponent<SoundEffectsHelper>().WaterSplashSound = new AudioClip { name = "WaterSplash" };

        GameObject water = Make("Water");
        water.AddComponent<WaterGameOverScript>();
        // The water's FadeScript starts disabled.
        Fade(water, levelComplete, gameOver, level).enabled = false;

        StonesEnable stones = Make("Stones Trigger").AddComponent<StonesEnable>();
        stones.Stones = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            stones.Stones[i] = Make("Stone " + (i + 1));
            Rigidbody body = stones.Stones[i].AddComponent<Rigidbody>();
            // Kinematic and without gravity, the stones stay where they are placed until a script
            // changes these flags.
            body.isKinematic = true;
            body.useGravity = false;
        }
    }

    /// <summary>
    /// Every fading object gets a blank fade texture and the same three panels.
    /// </summary>
    static FadeScript Fade(GameObject fading, GameObject complete, GameObject gameOver, GameObject level)
    {
        FadeScript fade = fading.AddComponent<FadeScript>();
        fade.fadeTexture = new Texture2D();
        fade.Complete = complete;
        fade.GameOver = gameOver;
        fade.Level = level;
        return fade;
    }

    /// <summary>A MenuButtons of the play scene, knowing the pause menu and the HUD that pausing and resuming switch.</summary>
    static MenuButtons HudButton(string name, float x, float y, GameObject parent, GameObject pauseMenu, GameObject[] hud)
    {
        MenuButtons button = MenuButton(name, x, y, parent);
        // The button's parent (the pause menu or a result panel) is separate from the pause menu
        // it switches.
        button.PauseMenu = pauseMenu;
        button.GameObject_Pause_Resume = hud;
        button.Resume_Pause_Button = GameObject.Find("Pause Button");
        return button;
    }
}
