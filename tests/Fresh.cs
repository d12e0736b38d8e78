using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Heyzap;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a cleared state (no scene, no saved values, the statics as at launch, no ad
/// ready) with the console captured, and plays through the example's scenes.
/// </summary>
public abstract class Fresh : IDisposable
{
    readonly StringWriter console = new StringWriter();
    readonly TextWriter before = Console.Out;

    protected Fresh()
    {
        Scenes.Register();
        Host.Reset();
        MenuButtons.Music1 = MenuButtons.Sound = MenuButtons.AutoFireFunctionality = RCCCarControllerV2.RunSound = true;
        ChangeControl.ResumeButton = ResetCarButton.ResetCar = TimerClass.TimerOver = false;
        SelectCar.SelectedCar = 0;
        NoAds(typeof(Advertisement), typeof(HZVideoAd), typeof(HZInterstitialAd));
        Console.SetOut(console);
    }

    public void Dispose() => Console.SetOut(before);

    protected string[] Printed(string start) => console.ToString().Split('\n').Where(line => line.StartsWith(start)).ToArray();

    protected static void NoAds(params Type[] networks)
    {
        foreach (Type network in networks)
            network.GetFields(BindingFlags.Static | BindingFlags.NonPublic).Single().SetValue(null, false);
    }

    protected static GameObject Find(string name) => GameObject.Find(name);

    protected static void Click(string name) => Host.Click(Find(name));

    protected static void Open(string scene)
    {
        Host.Load(scene);
        Host.Frame();
    }

    /// <summary>Starts a level of the play scene with a car chosen and, by default, unlocked.</summary>
    protected static void Play(int level, int car = 1, bool unlocked = true)
    {
        PlayerPrefs.SetInt("LevelSelected", level);
        PlayerPrefs.SetInt("Car" + car, unlocked ? 1 : 0);
        SelectCar.SelectedCar = car;
        Open("Scene1");
    }

    protected static void Seconds(float seconds)
    {
        for (float passed = 0; passed < seconds; passed += 0.25f)
            Host.Frame(0.25f);
    }

    /// <summary>The host's physics: by enters the target's trigger.</summary>
    protected static void Enter(GameObject target, GameObject by)
    {
        target.SendMessage("OnTriggerEnter", by.GetComponent<Collider>() ?? by.AddComponent<BoxCollider>());
        Host.Frame();
    }

    protected static string Shown(params string[] names) => string.Concat(names.Select(name => Find(name) != null ? "1" : "0"));

    protected static void Near(Vector3 expected, Vector3 actual)
    {
        Assert.Equal(expected.x, actual.x, 0.01f);
        Assert.Equal(expected.y, actual.y, 0.01f);
        Assert.Equal(expected.z, actual.z, 0.01f);
    }
}
