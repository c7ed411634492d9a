/*
 * Checks the dumper build's menu by looking at which objects are active, the audio listener
 * volume, the stored prefs and the player's log of ad, spinner, URL and share calls. Boot writes
 * the prefs file only when values are passed, so a choice stored by one Boot carries into the next
 * Boot in the same test. That is how the sound setting and the restart are checked together.
 */
using UnityEngine;
using UnityStandIn;
using Xunit;

/// <summary>The dumper build's menu, MainMenuChanged.</summary>
public class MainMenuChangedTests : Play
{
    [Fact]
    public void Sound_setting_is_applied_at_start_and_kept_across_a_restart()
    {
        Boot("dumper", "mysoundon=0");
        Assert.True(On("soundOff"));
        Assert.False(On("soundOn"));
        Assert.Equal(0, AudioListener.volume);

        // Pressing sound on stores the choice, so the next Boot, given no prefs, starts with sound
        // on.
        Run("press myfuncsoundon");
        Boot("dumper");
        Assert.True(On("soundOn"));
        Assert.False(On("soundOff"));
        Assert.Equal(1, AudioListener.volume);

        Run("press myfuncsoundoff");
        Boot("dumper");
        Assert.True(On("soundOff"));
        Assert.Equal(0, AudioListener.volume);
    }

    [Fact]
    public void Level_select_previews_the_picked_level_and_its_start_or_lock()
    {
        Boot("dumper", "unltotal=4");
        Run("press playpress");
        // Entering level select preselects level 1, with its preview camera and highlighted
        // button, and hides the first screen.
        Assert.True(On("scr3") && On("cam1") && On("btn1sel"));
        Assert.False(On("scr1") || On("camd"));

        Run("press level3");
        Assert.True(On("cam3") && On("btn3sel") && On("start3"));
        Assert.False(On("cam1") || On("btn1sel"));

        Run("press level4");
        // With unltotal 4, level 4 shows its locked button and no start button, and the previous
        // level's start button goes away.
        Assert.True(On("cam4") && On("btn4sel") && On("btn4u"));
        Assert.False(On("start4") || On("start3") || On("cam3"));

        Run("press backpress");
        Assert.True(On("scr1") && On("camd"));
        Assert.False(On("scr3") || On("cam4"));

        // Escape from level select returns to the first screen, just as the back button does.
        Run("press playpress", "press level2", "key escape", "frames 1");
        Assert.True(On("scr1") && On("camd"));
        Assert.False(On("scr3") || On("cam2"));
    }

    [Fact]
    public void A_level_start_hides_the_banner_starts_the_spinner_and_loads_index_N_plus_1()
    {
        Boot("dumper", "unltotal=9");
        Run("press level2press");
        Assert.True(Said("ad: banner hidden") && Said("activity spinner started: Large"));
        Assert.True(On("textload"));
        Run("frames 1");
        // Level 2 loads index 3, so level N loads index N+1.
        Assert.Equal(3, Application.loadedLevel);

        Boot("dumper");
        Run("press level6press", "frames 1");
        // Level 6 is checked by scene name.
        Assert.Equal("Level6", Application.loadedLevelName);

        Boot("dumper");
        Run("press selpress", "frames 1");
        // selpress loads index 1.
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void Escape_asks_to_quit_muted_and_no_or_escape_come_back()
    {
        Boot("dumper");
        Run("key escape", "frames 1");
        Assert.True(On("pn1"));
        Assert.False(On("scr1"));
        // The quit dialog mutes the listener, and choosing no restores volume 1.
        Assert.Equal(0, AudioListener.volume);

        Run("press nopress");
        Assert.False(On("pn1"));
        Assert.True(On("scr1"));
        Assert.Equal(1, AudioListener.volume);

        // A second escape closes the dialog in the same way as choosing no.
        Run("key escape", "frames 1", "key escape", "frames 1");
        Assert.False(On("pn1"));
        Assert.True(On("scr1"));
        Assert.Equal(1, AudioListener.volume);

        Run("key escape", "frames 1", "press NoQuitDialogBtnClick");
        Assert.False(On("pn1"));
        // NoQuitDialogBtnClick also closes the dialog and leaves the menu object's listener
        // enabled.
        Assert.True(Object("menu").GetComponent<AudioListener>().enabled);

        Run("press yespress");
        Assert.True(Player.HasQuit);
    }

    [Fact]
    public void Escape_leaves_stored_sound_off_muted()
    {
        Boot("dumper", "mysoundon=0");
        Run("key escape", "frames 1", "press nopress");
        // Closing the dialog while sound is stored off leaves volume at 0 instead of restoring it
        // to 1.
        Assert.Equal(0, AudioListener.volume);
    }

    [Fact]
    public void Help_about_and_credits_overlays_hide_and_bring_back_the_back_button()
    {
        Boot("dumper");
        Overlays();
    }

    [Fact]
    public void Links_open_their_pages_and_share_shares_the_store_link()
    {
        Boot("dumper");
        Run("press fbpress", "press morepress", "press ratepress", "press sharepress");
        // The last four log lines must appear in the same order as the presses.
        Assert.Equal(new[]
        {
            "open url: https://www.facebook.com/YOUR_PAGE_ID/",
            "open url: https://play.google.com/store/apps/developer?id=YOUR_DEVELOPER_ID",
            "open url: https://play.google.com/store/apps/details?id=YOUR_APP_ID",
            "share: Firefighter Operation https://play.google.com/store/apps/details?id=YOUR_APP_ID",
        }, Player.Said.GetRange(Player.Said.Count - 4, 4));
    }

    [Fact]
    public void Banner_shows_at_start_and_play_hides_the_interstitial()
    {
        Boot("dumper");
        Assert.True(Said("ad: banner shown"));
        Run("press playpress");
        Assert.True(Said("ad: Heyzap interstitial hidden"));
    }

    [Fact]
    public void Level_N_opens_only_for_unltotal_from_N_plus_1_to_9()
    {
        Boot("dumper");
        // For example, with n = 3 the totals 3 and 10 keep the level locked, while 4 and 9 open
        // it. unltotal is changed between presses, and each press reads the new value.
        for (int n = 2; n <= 6; n++)
            foreach (int total in new[] { n, n + 1, 9, 10 })
            {
                PlayerPrefs.SetInt("unltotal", total);
                Run("press level" + n);
                bool open = total > n && total < 10;
                Assert.Equal(open, On("start" + n));
                Assert.True(On(open ? "btn" + n : "btn" + n + "u"));
            }
    }
}
