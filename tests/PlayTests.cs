/*
 * Plays level scenes through Fresh's helpers and checks the level setup, checkpoints and coins,
 * the timer and game over, water, stones, cameras, pause, ad fallback and the end-of-level
 * buttons, mostly by which named objects Shown finds active, by saved prefs and statics, and by
 * printed lines.
 */
using System;
using Heyzap;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class PlayTests : Fresh
{
    static readonly string[] Cars = { "Car1", "Car2", "Car3" };

    [Fact]
    public void Level_set_up_places_the_cars_starts_the_timer_and_sizes_the_text()
    {
        // Level 3 with car 2 shows only Car2, yet all three cars are moved to the same start; the
        // text size is (int)(18 * 1280 / 5 / 100) = (int)46.08 = 46.
        Play(3, 2);
        Assert.Equal("010", Shown(Cars));
        Car_Unlock cars = Find("Level Setup").GetComponent<Car_Unlock>();
        foreach (GameObject car in new[] { cars.Car1, cars.Car2, cars.Car3 })
        {
            Near(new Vector3(366.53f, 8f, 1409.34f), car.transform.position);
            Near(new Vector3(0.7803802f, 7.4f, 355.2377f), car.transform.eulerAngles);
        }
        GUIText time = Find("Time").GetComponent<GUIText>();
        Assert.Equal("3:10", time.text);
        Assert.Equal((int)(18 * (Screen.width / 5f) / 100f), time.fontSize);
    }

    [Fact]
    public void Out_of_range_level_and_locked_car_leave_the_scene_as_built_and_time_is_up_at_once()
    {
        // Level 16 is out of range and car 2 is locked, so all three cars stay shown, Car1 stays
        // at the origin and the timer ends at once.
        Play(16, 2, false);
        Assert.Equal("111", Shown(Cars));
        Near(new Vector3(0, 0, 0), Find("Car1").transform.position);
        Assert.True(TimerClass.TimerOver);
    }

    [Fact]
    public void Checkpoints_pay_coins_and_the_last_completes_the_level()
    {
        Play(1);
        GameObject[] points = Find("Points").GetComponent<PointsCollection>().Points;
        GameObject arrow = Find("Arrow"), chase = Find("Car1 Chase Camera");
        // A stone entering the first point pays nothing; only the Body object earns coins.
        Enter(points[0], Find("Stone 1"));
        Assert.Equal(0, PlayerPrefs.GetInt("Coins"));
        for (int i = 0; i < 4; i++)
        {
            Enter(points[i], Find("Body"));
            // Each of the first four points pays 50, hides itself and shows the next, so after
            // point i the total is 50 * (i + 1).
            Assert.Equal(50 * (i + 1), PlayerPrefs.GetInt("Coins"));
            Assert.False(points[i].activeSelf);
            Assert.True(points[i + 1].activeSelf);
            Vector3 toNext = points[i + 1].transform.position - arrow.transform.position;
            // The arrow turns only about y, to atan2(x, z) in degrees of the step to the next
            // point; a step of (1, 0, 1) gives 45.
            Near(new Vector3(0, (float)(Math.Atan2(toNext.x, toNext.z) * 180 / Math.PI), 0), arrow.transform.eulerAngles);
        }

        // The fifth point brings the total to 250, drops fireworks on itself, shows one Unity ad
        // and sets PointsCollection.Brake, which keeps the car braking on the next frame despite
        // full throttle.
        Enter(points[4], Find("Body"));
        Assert.Equal(250, PlayerPrefs.GetInt("Coins"));
        Near(points[4].transform.position, Find("FireWorks(Clone)").transform.position);
        Assert.Single(Printed("Unity Ads: ad shown"));
        Assert.True(PointsCollection.Brake);
        Host.SetAxis("Vertical", 1);
        Host.Frame();
        CarController car = Find("Car1").GetComponent<CarController>();
        Assert.True(car.brake);
        Assert.Equal(car.maxBrakeTorque, car.axleInfos[1].leftWheel.collider.brakeTorque);
        Assert.False(arrow.activeSelf);
        Assert.True(chase.GetComponent<RCCCarCamera>().enabled);

        // Seconds(1.25) runs five frames of 0.25 s; on the frame after those, the chase camera
        // scripts are off and the camera has moved.
        Seconds(1.25f);
        Vector3 cameraAt = chase.transform.position;
        Host.Frame();
        Assert.False(chase.GetComponent<RCCCarCamera>().enabled);
        Assert.False(chase.GetComponent<RCCCamManager>().enabled);
        Assert.NotEqual(cameraAt.x, chase.transform.position.x);
        Assert.Equal("0000", Shown("Time", "Camera Button", "Reset Button", "Pause Button"));
        Assert.NotNull(Find("Level Complete"));
    }

    [Fact]
    public void Time_up_fades_to_game_over_with_one_ad()
    {
        Play(1);
        PlayerPrefs.SetString("RestartLevelName", "");
        FadeScript fade = Find("Time").GetComponent<FadeScript>();
        // 119.5 s runs 478 quarter-second frames: the clock reads 0:01 and the fade is still off,
        // and three more frames end the time.
        Seconds(119.5f);
        Assert.Equal("0:01", Find("Time").GetComponent<GUIText>().text);
        Assert.False(fade.enabled);
        Seconds(0.75f);
        Assert.True(TimerClass.TimerOver);
        Assert.Equal("Scene1", PlayerPrefs.GetString("RestartLevelName"));
        Assert.True(fade.enabled);
        Assert.Null(Find("Game Over"));
        // Game Over shows only after three more seconds, and the sole Heyzap line printed is the
        // video ad.
        Seconds(3);
        Assert.Equal(new[] { "Heyzap: video ad shown" }, Printed("Heyzap"));
        Assert.Equal("0100", Shown("Level", "Game Over", "Level Complete", "Time"));
    }

    [Fact]
    public void Water_splashes_and_ends_the_game()
    {
        Play(1);
        GameObject body = Find("Body");
        body.transform.position = new Vector3(400, -20, 1000);
        Enter(Find("Water"), body);
        // The splash sound plays at the body's x and z but at height 0, though the body sits at y
        // -20.
        Assert.Equal(new[] { "AudioSource.PlayClipAtPoint: WaterSplash at (400.00, 0.00, 1000.00)" }, Printed("AudioSource"));
        Near(body.transform.position, Find("WaterDrop(Clone)").transform.position);
        Assert.True(Find("WaterDrop(Clone)").GetComponent<ParticleSystem>().isPlaying);
        Assert.False(body.GetComponent<BoxCollider>().enabled);
        Seconds(3);
        Assert.Equal("010", Shown("Water", "Game Over", "Level"));
        Seconds(2);
        Assert.Null(Find("WaterDrop(Clone)"));
    }

    [Fact]
    public void Stones_fall_when_the_body_enters()
    {
        Play(1);
        Rigidbody stone = Find("Stone 3").GetComponent<Rigidbody>();
        // A stone entering the trigger leaves the stones held; only Body lets them fall.
        Enter(Find("Stones Trigger"), Find("Stone 1"));
        Assert.True(stone.isKinematic);
        Enter(Find("Stones Trigger"), Find("Body"));
        Assert.False(stone.isKinematic);
        Assert.True(stone.useGravity);
    }

    [Fact]
    public void Camera_button_cycles_the_views()
    {
        Play(1);
        foreach (string views in new[] { "010", "001", "100", "010" })
        {
            Click("Camera Button");
            Assert.Equal(views, Shown("Car1 Chase Camera", "Car1 Steering Camera", "Car1 Engine Camera"));
        }
    }

    [Fact]
    public void Pause_shows_one_ad_and_resume_by_button_or_flag_and_menu_plays_the_music()
    {
        // Adds a Music object to the Scene1 build so that Menu has a track to start again.
        Host.Scenes["Scene1"] += () => new GameObject("Music").AddComponent<AudioSource>();
        Play(1);
        AudioSource music = Find("Music").GetComponent<AudioSource>();
        Click("Pause Button");
        Assert.False(RCCCarControllerV2.RunSound);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("1000", Shown("Pause Menu", "Pause Button", "Time", "Reset Button"));
        Click("Resume");
        Assert.True(RCCCarControllerV2.RunSound);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("0111", Shown("Pause Menu", "Pause Button", "Time", "Reset Button"));

        Click("Pause Button");
        // Two pauses so far, one Unity ad.
        Assert.Single(Printed("Unity Ads: ad shown"));
        // The flag resumes the game on the next frame, which also clears it.
        ChangeControl.ResumeButton = true;
        Host.Frame();
        Assert.False(ChangeControl.ResumeButton);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("0111", Shown("Pause Menu", "Pause Button", "Time", "Reset Button"));

        Click("Pause Button");
        music.Stop();
        Click("Menu");
        Assert.Equal("Loading", Application.loadedLevelName);
        Assert.Equal(1, Time.timeScale);
        Assert.True(music.isPlaying);

        // In the Loading scene the flag must not make MenuButtons.Update throw; Message prints
        // such errors as lines starting with the type and method name.
        ChangeControl.ResumeButton = true;
        Host.Frame();
        Assert.Empty(Printed("MenuButtons.Update"));
    }

    [Fact]
    public void Ads_fall_back_to_Heyzap_video_then_interstitial()
    {
        Play(1);
        // With Unity Ads off, the pause ad comes from Heyzap video; with video off too, the game
        // over ad falls to the Heyzap interstitial.
        NoAds(typeof(Advertisement));
        Click("Pause Button");
        Click("Resume");
        NoAds(typeof(HZVideoAd));
        Enter(Find("Water"), Find("Body"));
        Seconds(3);
        Assert.Equal(new[] { "Heyzap: video ad shown", "Heyzap: interstitial ad shown" }, Printed("Heyzap"));
        Assert.Empty(Printed("Unity Ads"));
    }

    [Fact]
    public void Restart_reloads_and_retry_loads_the_stored_level()
    {
        Play(1);
        GameObject time = Find("Time");
        Click("Pause Button");
        Click("Restart");
        // Restart reloads the scene, so Time is a new object, and it undoes the pause's time scale
        // of 0.
        Assert.NotSame(time, Find("Time"));
        Assert.Equal(1, Time.timeScale);

        // Retry loads whatever level RestartLevelName holds and sets the time scale back to 1.
        PlayerPrefs.SetString("RestartLevelName", "SelectLevel");
        Time.timeScale = 0;
        Find("Time").GetComponent<FadeScript>().GameOver.SetActive(true);
        Click("Retry");
        Assert.Equal("SelectLevel", Application.loadedLevelName);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void Next_level_opens_the_next_stage_only_from_the_newest_level()
    {
        // With WhichLevel 2, Next Level from level 1 leaves it at 2, while from level 3 it raises
        // it to 3 and goes to level select.
        PlayerPrefs.SetInt("WhichLevel", 2);
        Play(1);
        Find("Points").GetComponent<PointsCollection>().LevelComplete.SetActive(true);
        Click("Next Level");
        Assert.Equal(2, PlayerPrefs.GetInt("WhichLevel"));
        Play(3);
        Find("Points").GetComponent<PointsCollection>().LevelComplete.SetActive(true);
        Click("Next Level");
        Assert.Equal(3, PlayerPrefs.GetInt("WhichLevel"));
        Assert.Equal("SelectLevel", Application.loadedLevelName);
    }

    [Fact]
    public void Reset_button_sets_the_car_upright()
    {
        Play(1);
        GameObject car = Find("Car1");
        car.transform.eulerAngles = new Vector3(30, 45, 80);
        Click("Reset Button");
        Near(new Vector3(0, 45, 0), car.transform.eulerAngles);
        Assert.False(ResetCarButton.ResetCar);
    }
}
