using System.Linq;
using UnityEngine;
using UnityStandIn;
using Xunit;

/// <summary>The level controllers dumperscript, Truck and firetruck, each in its build.</summary>
public class LevelTests : Play
{
    /// <summary>
    /// The brake touch point sits 40 pixels lower in the truck and firetruck builds than in the
    /// dumper.
    /// </summary>
    static string Brake(string build) { return build == "dumper" ? "650 400" : "650 440"; }
    static string Crash(string build) { return build == "dumper" ? "failed-frame1" : "failed-frame"; }
    /// <summary>
    /// The space after the index keeps a count for index 1 from also matching loads of 10 or 12.
    /// </summary>
    static int Loads(int index) { return Player.Said.Count(s => s.StartsWith("scene loaded: " + index + " ")); }

    [Theory, MemberData(nameof(Controllers))]
    public void Fingers_drive_steer_brake_and_shift_and_the_gear_follows_the_wheels(string build)
    {
        Level(build);
        // Three fingers are held at once. After a second the checks below expect positive front
        // torque, no rear torque, a steer of -3.5 on the front right wheel, and 60 brake torque on
        // the back wheels with both brake lights lit.
        Run("touch 1 750 400", "touch 2 100 300", "touch 3 " + Brake(build), "wait 1");
        Assert.True(Wheel("FrontLeftWheel").motorTorque > 0);
        Assert.Equal(0, Wheel("BackLeftWheel").motorTorque);
        Assert.Equal(-3.5f, Wheel("FrontRightWheel").steerAngle);
        Assert.Equal(60, Wheel("BackRightWheel").brakeTorque);
        Assert.True(On("brakelight1") && On("brakelight2"));
        // Samples the left indicator over 30 frames; seeing both states shows it blinks rather
        // than staying lit or dark.
        bool[] indicator = Enumerable.Range(0, 30).Select(_ => { Run("frames 1"); return On("leftturn"); }).ToArray();
        Assert.Contains(true, indicator);
        Assert.Contains(false, indicator);

        // A finger held on the gear toggle for several frames flips it once.
        Run("touch 4 750 250", "frames 4", "lift 4", "frames 1");
        // Front torque turns negative while the same throttle finger is held, which shows the
        // toggle switched to reverse.
        Assert.True(Wheel("FrontLeftWheel").motorTorque < 0);
        Assert.True(Drawn("reverse"));

        // Once every finger is lifted, rpm 75 gives gear 1 and an engine pitch of 1.5, the brake
        // lights go off and the steering returns to 0.
        Run("lift 1", "lift 2", "lift 3", "rpm 75", "frames 2");
        Assert.Equal(1, Gear());
        Assert.Equal(1.5f, Scenes.Truck.GetComponent<AudioSource>().pitch);
        Assert.False(On("brakelight1"));
        Assert.Equal(0, Wheel("FrontLeftWheel").steerAngle);
    }

    [Theory, MemberData(nameof(Controllers))]
    public void Parking_completes_the_level_stores_progress_and_its_buttons_work(string build)
    {
        Level(build, "unlockLevels=1");
        // The level index is read at run time, so the unltotal and LockedLevel keys are checked
        // relative to it.
        int n = Application.loadedLevel;
        Assert.Equal(1, Pref("unltotal"));
        Run("move kipplader 0 0 30", "frames 2");
        Assert.True(Drawn("level-cmplted-frame"));
        Assert.Equal(n + 1, Pref("unltotal"));
        Assert.Equal(n + 1, Pref("LockedLevel" + (n + 1)));
        Assert.True(Pref("Level1") > 150);
        Assert.Equal(2, Pref("unlockLevels"));

        Tap("next-btn-off");
        Assert.Equal(n + 1, Application.loadedLevel);
        // Next loads the following index but leaves selectedLevel at 1.
        Assert.Equal(1, Pref("selectedLevel"));

        Run("frames 2", "move kipplader 0 0 30", "frames 2");
        Tap("restart-btn-off");
        Run("frames 2");
        // Two loads of that index: the first from Next, the second from the restart.
        Assert.Equal(2, Loads(n + 1));
        Assert.False(Drawn("level-cmplted-frame"));

        Run("move kipplader 0 0 30", "frames 2");
        Tap("main-menu-btn-off");
        Assert.Equal(0, Application.loadedLevel);
    }

    [Theory, MemberData(nameof(Controllers))]
    public void Touching_traffic_shows_the_crash_dialog(string build)
    {
        Level(build);
        int n = Application.loadedLevel;
        Run("hit trafic", "frames 1");
        Assert.True(Drawn(Crash(build)));
        // The crash dialog freezes the game by setting timeScale to 0.
        Assert.Equal(0, Time.timeScale);

        Tap("restart-btn-off");
        Run("frames 2");
        Assert.Equal(2, Loads(n));
        Assert.False(Drawn(Crash(build)));

        Run("hit trafic", "frames 1");
        Tap("main-menu-btn-off");
        // Main menu from the crash dialog is checked by scene name rather than by index.
        Assert.Equal("newmenu", Application.loadedLevelName);
    }

    [Theory, MemberData(nameof(Controllers))]
    public void The_timer_counts_down_from_160_s_to_the_time_over_dialog(string build)
    {
        Level(build);
        int n = Application.loadedLevel;
        // Any time that passes drops the shown count a whole second below 160, so the first frames
        // already read 02:39. After a further 100.5 s, about 59.5 s are left, which shows as
        // 00:59.
        Assert.Equal("02:39", Timer());
        Run("wait 100.5");
        Assert.Equal("00:59", Timer());
        Run("wait 58");
        // The dialog must not be up after 158.5 s of waiting in total, and must be up after 159.5
        // s.
        Assert.False(Drawn("failed-frame"));
        Run("wait 1");
        Assert.True(Drawn("failed-frame"));
        Assert.Equal(0, Time.timeScale);

        Tap("restart-btn-off");
        Run("frames 2");
        Assert.Equal(2, Loads(n));
        Assert.Equal("02:39", Timer());

        Run("wait 160");
        Tap("main-menu-btn-off");
        Assert.Equal(0, Application.loadedLevel);
    }

    [Theory, MemberData(nameof(Controllers))]
    public void Pause_stops_time_and_resume_plays_on_with_the_countdown(string build)
    {
        Level(build);
        int n = Application.loadedLevel;
        Run("wait 10.5");
        // Reads the timer as a number, so "02:29" becomes 229 and can be compared after resuming.
        int before = int.Parse(Timer().Replace(":", ""));
        Tap("pause");
        Assert.True(Drawn("pause-menu-frame"));
        Assert.Equal(0, Time.timeScale);
        // Ten seconds waited while timeScale is 0 must not move the countdown.
        Run("wait 10");
        Run("key escape", "frames 2");
        Assert.False(Drawn("pause-menu-frame"));
        Assert.Equal(1, Time.timeScale);
        // The countdown goes on from where it stood, and the engine sounds again.
        Assert.Equal(before, int.Parse(Timer().Replace(":", "")));
        Assert.False(Audio("audioSourceEngin").mute || Audio("audioSourceBg").mute);

        Run("key escape", "frames 1");
        Assert.True(Drawn("pause-menu-frame"));
        Tap("resume-btn-off");
        Run("frames 1");
        Assert.False(Drawn("pause-menu-frame"));

        Run("key escape", "frames 1");
        Tap("restart-btn-off");
        // A restart from pause loads at once, and is counted before any further frame runs.
        Assert.Equal(2, Loads(n));
        Run("frames 2", "key escape", "frames 1");
        Tap("main-menu-btn-off");
        Assert.Equal(0, Application.loadedLevel);
    }

    [Theory, MemberData(nameof(Controllers))]
    public void The_camera_cycles_through_four_views(string build)
    {
        Level(build);
        Transform camera = Scenes.Truck.transform.FindChild("Main Camera");
        // Presses the camera button five times and records the position after each press. The
        // fifth position equals the first, so the views wrap after four.
        Vector3[] views = Enumerable.Range(0, 5).Select(_ => { Run("press setCameraView"); return camera.position; }).ToArray();
        Assert.Equal("(0, 12, -15)", views[0].ToString());
        Assert.Equal("(0, 8, -20)", views[1].ToString());
        Assert.Equal(4, views.Take(4).Select(v => v.ToString()).Distinct().Count());
        Assert.Equal(views[0].ToString(), views[4].ToString());
    }

    [Theory]
    [InlineData("dumper", 1)]
    [InlineData("dumper", 0)]
    [InlineData("truck", 1)]
    [InlineData("truck", 0)]
    [InlineData("firetruck", 1)]
    [InlineData("firetruck", 0)]
    public void Engine_sounds_play_only_with_sound_on(string build, int sound)
    {
        Level(build, "mysoundon=" + sound);
        Run("wait 2");
        Assert.Equal(sound == 1, Audio("audioSourceEngin").isPlaying);
        Assert.Equal(sound == 1, Audio("audioSourceBg").isPlaying);
        // With sound off no one-shot is played, so the null-conditional gives null for its name.
        Assert.Equal(sound == 1 ? "Cargo_truck_start" : null, Scenes.Truck.GetComponent<AudioSource>().lastOneShot?.name);
    }

    [Fact]
    public void Dumper_shows_ads_on_pause_crash_and_completion_and_hides_them_after()
    {
        Level("dumper");
        Tap("pause");
        Run("frames 1");
        // Pausing shows both the banner and an interstitial, and escape hides them again.
        Assert.True(Said("ad: banner shown") && Said("ad: Heyzap interstitial shown"));
        Player.Said.Clear();
        Run("key escape", "frames 1");
        Assert.True(Said("ad: banner hidden") && Said("ad: Heyzap interstitial hidden"));

        Player.Said.Clear();
        Run("hit trafic", "frames 2");
        Assert.True(Said("ad: AdMob interstitial shown") && Said("ad: banner shown"));
        // A second interstitial follows the crash dialog only after 50 more frames.
        Run("frames 50");
        Assert.True(Said("ad: Heyzap interstitial shown"));
        Player.Said.Clear();
        Tap("main-menu-btn-off");
        Assert.True(Said("ad: banner hidden"));

        // A fresh level checks that completion, like a crash, shows an interstitial and the
        // banner.
        Level("dumper");
        Player.Said.Clear();
        Run("move kipplader 0 0 30", "frames 2");
        Assert.True(Said("ad: AdMob interstitial shown") && Said("ad: banner shown"));
    }
}
