using System.Linq;
using UnityEngine;
using UnityStandIn;
using Xunit;

/// <summary>The rules that the levels rest on, in each controller.</summary>
public class LevelRuleTests : Play
{
    [Theory, MemberData(nameof(Controllers))]
    public void Completion_never_lowers_unltotal_and_unlocks_only_from_the_newest_level(string build)
    {
        // unltotal is already 9 and level 1 is replayed while unlockLevels is 3, so completing the
        // level must leave both counts as they were.
        Level(build, "unltotal=9", "selectedLevel=1", "unlockLevels=3");
        Run("move kipplader 0 0 30", "frames 2");
        Assert.True(Drawn("level-cmplted-frame"));
        Assert.Equal(9, Pref("unltotal"));
        Assert.Equal(3, Pref("unlockLevels"));
    }

    [Theory]
    [InlineData("dumper", "1.8")]
    [InlineData("truck", "0.8")]
    [InlineData("firetruck", "0.8")]
    public void The_parking_square_holds_its_edges_and_nothing_past_them(string build, string edge)
    {
        Level(build);
        // The edge string gets a 1 appended, so the dumper's "1.8" becomes x = 1.81, just past the
        // edge. The move after it does the same on z with "3" + edge + "1", for example 31.81.
        Run("move kipplader " + edge + "1 0 30", "frames 2");
        Assert.False(Drawn("level-cmplted-frame"));
        Run("move kipplader 0 0 3" + edge + "1", "frames 2");
        Assert.False(Drawn("level-cmplted-frame"));
        // Exactly on the edge (1.8 for the dumper, 0.8 for the trucks) still counts as parked.
        Run("move kipplader " + edge + " 0 30", "frames 2");
        Assert.True(Drawn("level-cmplted-frame"));
        Tap("restart-btn-off");
        // After a restart the mirrored edge, at negative x, must also complete the level.
        Run("frames 2", "move kipplader -" + edge + " 0 30", "frames 2");
        Assert.True(Drawn("level-cmplted-frame"));
    }

    [Theory, MemberData(nameof(Controllers))]
    public void Gears_shift_up_to_the_first_ratio_under_max_and_down_from_the_top_over_min(string build)
    {
        Level(build);
        // The same controller gives gear 1 at rpm 100, stays in 1 at 500, and drops back to 0 at
        // rpm 40.
        Run("rpm 100", "frames 1");
        Assert.Equal(1, Gear());
        Run("rpm 500", "frames 1");
        Assert.Equal(1, Gear());
        Run("rpm 40", "frames 1");
        Assert.Equal(0, Gear());
    }

    [Theory, MemberData(nameof(Controllers))]
    public void Layout_and_timer_font_scale_with_the_screen(string build)
    {
        Screen.width = 1600;
        Screen.height = 960;
        Level(build);
        // At 1600x960, twice the default 800x480, the accelerator rectangle is placed and sized
        // differently in the dumper than in the other builds.
        Assert.Contains(Player.Drawn, d => d.StartsWith(build == "dumper" ? "texture accelerator (1420, 700, 160, 159)" : "texture accelerator (1440, 670, 120, 278)"));
        Assert.Equal(40, ((GUIStyle)Scenes.Script.GetType().GetField("labels").GetValue(Scenes.Script)).fontSize);
    }

    [Theory, MemberData(nameof(Controllers))]
    public void A_crash_after_time_over_shows_the_crash_dialog_alone(string build)
    {
        Level(build);
        Run("wait 160", "hit trafic", "frames 1");
        Assert.True(Drawn(build == "dumper" ? "failed-frame1" : "failed-frame"));
        // Only three entries are drawn in the pass, so the time-over dialog is not drawn along
        // with the crash dialog.
        Assert.Equal(3, Player.Drawn.Count);
    }

    [Fact]
    public void Dumper_Level6_success_has_no_next_button()
    {
        Boot("dumper");
        Run("press level6press", "frames 3", "move kipplader 0 0 30", "frames 2");
        Assert.True(Drawn("level-cmplted-frame") && Drawn("restart-btn-off") && Drawn("main-menu-btn-off"));
        Assert.False(Drawn("next-btn-off"));
    }
}
