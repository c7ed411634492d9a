/*
 * Checks the truck and firetruck menus: how unltotal decides which of level buttons 2 to 4 are
 * open or locked, sound buttons that store mysoundon and switch the menu's listener and audio, the
 * three help pages and the overlays, and which scene index each level button loads. The Page
 * helper checks that only the chosen help page's image and indicator are active, along with that
 * page's arrows.
 */
using UnityEngine;
using UnityStandIn;
using Xunit;

/// <summary>The truck and firetruck builds' menus, MainMenuTruck and MainMenuFiretruck.</summary>
public class TruckMenuTests : Play
{
    [Theory, MemberData(nameof(TruckMenus))]
    public void Start_opens_the_levels_that_unltotal_unlocks(string build)
    {
        Boot(build, "unltotal=3");
        Assert.True(On("btn1") && On("btn2") && On("btn3") && On("btn4u"));
        Assert.False(On("btn2u") || On("btn3u") || On("btn4"));
    }

    [Theory, MemberData(nameof(TruckMenus))]
    public void Locks_open_at_most_four_levels_and_none_past_unltotal_6(string build)
    {
        // Each pair is an unltotal and the highest open level. Open buttons follow unltotal up to
        // 4, stay at 4 when unltotal is 6, and at 7 buttons 2 to 4 are all locked again.
        foreach (var (total, highest) in new[] { (1, 1), (2, 2), (4, 4), (6, 4), (7, 1) })
        {
            Boot(build, "unltotal=" + total);
            for (int n = 2; n <= 4; n++)
            {
                Assert.Equal(n <= highest, On("btn" + n));
                Assert.Equal(n > highest, On("btn" + n + "u"));
            }
        }
    }

    [Theory, MemberData(nameof(TruckMenus))]
    public void Sound_buttons_store_the_choice_and_switch_the_menus_audio(string build)
    {
        Boot(build);
        AudioListener listener = Object("menu").GetComponent<AudioListener>();
        // The sound choice reaches the menu's listener and audio once the quit dialog is closed
        // with NoQuitDialogBtnClick.
        Run("press soundOnBtnMenuWindowClick", "key escape", "frames 1", "press NoQuitDialogBtnClick");
        Assert.Equal(0, Pref("mysoundon"));
        Assert.False(On("pn1"));
        Assert.False(listener.enabled || Audio("menu").enabled);

        // Setting the pref directly and closing the dialog again is enough to enable both again.
        PlayerPrefs.SetInt("mysoundon", 1);
        Run("key escape", "frames 1", "press NoQuitDialogBtnClick");
        Assert.True(listener.enabled && Audio("menu").enabled);

        Run("press soundOnBtnMenuWindowClick");
        Boot(build);
        Assert.True(On("soundOff"));
        Assert.False(On("soundOn"));
        Run("press level1press", "frames 3", "wait 2");
        // Sound stored as off carries into the level, where both sources are disabled.
        Assert.False(Audio("audioSourceBg").enabled || Audio("audioSourceEngin").enabled);

        Boot(build);
        Run("press soundOffBtnMenuWindowClick");
        Assert.Equal(1, Pref("mysoundon"));
        Assert.True(Object("menu").GetComponent<AudioListener>().enabled && Audio("menu").enabled);
        Run("press level1press", "frames 3", "wait 2");
        Assert.True(Audio("audioSourceBg").isPlaying && Audio("audioSourceEngin").isPlaying);
    }

    static void Page(int page)
    {
        for (int i = 1; i <= 3; i++)
        {
            Assert.Equal(i == page, On("img" + i));
            Assert.Equal(i == page, On("n" + i));
        }
        Assert.Equal(page == 1, On("r1"));
        // On page 2 both r2 and l1 must be active; on other pages they only must not both be
        // active.
        Assert.Equal(page == 2, On("r2") && On("l1"));
        Assert.Equal(page == 3, On("l2"));
    }

    [Theory, MemberData(nameof(TruckMenus))]
    public void Help_pages_turn_right_and_left_and_the_overlays_open_and_close(string build)
    {
        Boot(build);
        Page(1);
        Run("press rightpress1");
        Page(2);
        Run("press rightpress2");
        Page(3);
        Run("press leftpress2");
        Page(2);
        Run("press leftpress1");
        Page(1);

        Overlays();
    }

    [Theory]
    [InlineData("truck", new[] { 5, 6, 7, 8, 5, 6 })]
    [InlineData("firetruck", new[] { 1, 2, 3, 4, 5, 6 })]
    public void Play_back_quit_and_each_level_button(string build, int[] indices)
    {
        Boot(build);
        Run("press playpress");
        Assert.True(On("scr3"));
        Assert.False(On("scr1"));
        Run("press backpress");
        Assert.True(On("scr1"));
        Assert.False(On("scr3"));

        Run("key escape", "frames 1");
        Assert.True(On("pn1"));
        Assert.False(On("scr1"));
        Run("press nopress");
        Assert.True(On("scr1"));
        Assert.False(On("pn1"));

        for (int n = 1; n <= 6; n++)
        {
            // Each level button gets a fresh Boot, so every press starts from the menu.
            Boot(build);
            Run("press level" + n + "press", "frames 1");
            Assert.Equal(indices[n - 1], Application.loadedLevel);
        }
        Boot(build);
        Run("press selpress", "frames 1");
        Assert.Equal(1, Application.loadedLevel);

        Boot(build);
        Run("press yespress");
        Assert.True(Player.HasQuit);
    }
}
