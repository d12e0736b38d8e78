/*
 * Clicks through the menu, store and settings screens and checks the level each button loads, the
 * Menu pref, the printed quit and store lines, and how the settings flags and button textures hold
 * across a reload.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Fresh
{
    [Fact]
    public void Menu_buttons_quit_and_load_their_screens()
    {
        // Menu starts at 1 so the test can see Close and Back set it to 0, while Play sets it back
        // to 1.
        PlayerPrefs.SetInt("Menu", 1);
        Open("Loading");
        Click("Close");
        Assert.Single(Printed("Application.Quit"));
        Assert.Equal(0, PlayerPrefs.GetInt("Menu"));
        Click("Settings");
        Assert.Equal("MenuSetting", Application.loadedLevelName);
        PlayerPrefs.SetInt("Menu", 1);
        Click("Back");
        Assert.Equal(0, PlayerPrefs.GetInt("Menu"));
        Assert.Equal("Loading", Application.loadedLevelName);

        // Both objects are taken before the click, so their state is read from the Loading scene's
        // objects after SelectLevel is loaded.
        GameObject play = Find("Play"), loading = Find("Loading");
        Click("Play");
        Assert.Equal(1, PlayerPrefs.GetInt("Menu"));
        Assert.True(loading.activeSelf);
        Assert.Equal(0.2f, play.GetComponent<GUITexture>().color.a);
        Assert.Equal("SelectLevel", Application.loadedLevelName);
    }

    [Fact]
    public void Store_buttons_open_their_own_pages()
    {
        Open("Loading");
        foreach (string button in new[] { "Rate Us", "More Games", "Goat Game", "Dog Game", "Tank Assassin", "Tank Game" })
            Click(button);
        // Each printed URL is cut after its last slash and stripped of details?, so a line ending
        // in details?id=x compares as id=x.
        Assert.Equal(new[] { "id=com.example.offroad.jeep.adventure", "developer?id=Example+Studio", "id=com.example.goat.rampage",
            "id=com.example.police.dog.chase", "id=com.example.tank.assassin", "id=com.example.tank.game" },
            System.Array.ConvertAll(Printed("Application.OpenURL"), url => url.Substring(url.LastIndexOf('/') + 1).Replace("details?", "")));
    }

    [Fact]
    public void Settings_flip_and_show_their_saved_state()
    {
        Open("MenuSetting");
        Assert.True(Find("Music").GetComponent<AudioSource>().isPlaying);
        GUITexture steering = Find("Steering Button").GetComponent<GUITexture>();
        Texture steeringBefore = steering.texture;
        Click("Music Button");
        Click("Sound Button");
        Host.Click(Find("Steering Button"), 2);
        Assert.False(MenuButtons.Music1);
        Assert.False(MenuButtons.Sound);
        Assert.NotSame(steeringBefore, steering.texture);

        // Reopening rebuilds the screen from the static flags, so the music stays stopped and the
        // three toggle buttons show their ClickTexture while Back does not.
        Open("MenuSetting");
        Assert.False(Find("Music").GetComponent<AudioSource>().isPlaying);
        foreach (string button in new[] { "Music Button", "Sound Button", "Auto Target Button" })
            Assert.Same(Find(button).GetComponent<MenuButtons>().ClickTexture, Find(button).GetComponent<GUITexture>().texture);
        Assert.NotSame(Find("Back").GetComponent<MenuButtons>().ClickTexture, Find("Back").GetComponent<GUITexture>().texture);
        Click("Music Button");
        Assert.True(MenuButtons.Music1);
    }
}
