/*
 * Checks the level select and car selection screens: which stages are open, what a stage click
 * saves and loads, how car browsing wraps, and how coins unlock cars and fill the lock text.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ScreenTests : Fresh
{
    /// <summary>
    /// One letter per stage in StagesObjects order: x where the stage shows LookTexture, o where it
    /// does not.
    /// </summary>
    static string Stages()
    {
        StagesEnables stages = Find("Stages").GetComponent<StagesEnables>();
        return string.Concat(stages.StagesObjects.Select(stage => stage.GetComponent<GUITexture>().texture == stages.LookTexture ? "x" : "o"));
    }

    [Fact]
    public void Level_select_opens_only_the_first_stage_at_first()
    {
        Open("SelectLevel");
        // With no WhichLevel saved only Stage 1 is open, so clicking Stage 3 loads nothing.
        Assert.Equal("oxxxxxxxxxxxxxx", Stages());
        Click("Stage 3");
        Assert.Equal("SelectLevel", Application.loadedLevelName);
        GameObject first = Find("Stage 1");
        Click("Stage 1");
        Assert.Equal(1, PlayerPrefs.GetInt("LevelSelected"));
        Assert.Equal(0.4f, first.GetComponent<GUITexture>().color.a);
        Assert.Equal("CarSelection", Application.loadedLevelName);
    }

    [Fact]
    public void Level_select_opens_the_stages_up_to_WhichLevel()
    {
        PlayerPrefs.SetInt("WhichLevel", 3);
        Open("SelectLevel");
        // WhichLevel 3 opens four stages, one past the saved value.
        Assert.Equal("ooooxxxxxxxxxxx", Stages());
        Click("Stage 4");
        Assert.Equal(4, PlayerPrefs.GetInt("LevelSelected"));
    }

    [Fact]
    public void Car_browsing_wraps_both_ways()
    {
        Open("CarSelection");
        Assert.Equal("100", Shown("Car1", "Car2", "Car3"));
        Click("Next Button");
        Assert.Equal("010", Shown("Car1", "Car2", "Car3"));
        // CarSelectedIndex counts from 0, so the second car is 1 and the third 2.
        Assert.Equal(1, Button_Which_Show_Car_OneByOne.CarSelectedIndex);
        Click("Next Button");
        Click("Next Button");
        Assert.Equal("100", Shown("Car1", "Car2", "Car3"));
        Click("Previous Button");
        Assert.Equal("001", Shown("Car1", "Car2", "Car3"));
        Assert.Equal(2, Button_Which_Show_Car_OneByOne.CarSelectedIndex);
    }

    [Fact]
    public void Coins_unlock_cars_for_good_and_Play_starts_the_chosen_one()
    {
        // Opening with 2000 coins saves the unlocks, which hold after the coins drop to 0;
        // Previous from car 1 wraps to car 3, saved in SelectedCar as 3.
        PlayerPrefs.SetInt("Coins", 2000);
        Open("CarSelection");
        PlayerPrefs.SetInt("Coins", 0);
        Open("CarSelection");
        Click("Previous Button");
        Click("Play");
        Assert.Equal(1, PlayerPrefs.GetInt("Car2"));
        Assert.Equal(3, SelectCar.SelectedCar);
        Assert.Equal("Scene1", Application.loadedLevelName);
    }

    [Fact]
    public void A_locked_car_tells_its_price_and_loads_nothing()
    {
        PlayerPrefs.SetInt("Coins", 999);
        Open("CarSelection");
        Click("Next Button");
        Click("Play");
        GUIText lockText = Find("LockText").GetComponent<GUIText>();
        // 999 coins is one short of car 2's price; the text size is (int)(18 * 1280 / 4 / 100) =
        // (int)57.6 = 57.
        Assert.Equal("Unlock When You Have 1000 Coins", lockText.text);
        Assert.Equal((int)(18 * (Screen.width / 4f) / 100f), lockText.fontSize);
        Click("Next Button");
        Click("Play");
        Assert.Equal("Unlock When You Have 2000 Coins", lockText.text);
        Assert.Equal("CarSelection", Application.loadedLevelName);
    }
}
