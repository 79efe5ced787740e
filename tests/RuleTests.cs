// The rules and branches that the jobs rest on: what the game refuses as much as what it does.
using UnityEngine;
using Xunit;
using static Game;

public class RuleTests
{
    [Fact]
    public void Actions_run_one_at_a_time_and_not_while_blocked()
    {
        Playing();
        // The crouch tap comes while the jump is still running, so Action stays jump.
        Play("tap 730 240", "tap 730 90");
        Assert.Equal("jump", main.Action);
        Play("wait 90");
        // The wait lets the jump finish first, so only NoAction can be what keeps the crouch from
        // starting.
        main.NoAction = true;
        Play("tap 730 90");
        Assert.Equal("none", main.Action);
    }

    [Fact]
    public void Level_window_opens_only_on_a_still_hold_of_an_open_level()
    {
        Start("index");
        // A 20-frame hold and a moving press fail on the same spot where a 40-frame hold opens the
        // window; a menu tap made while the window is open loads nothing.
        Play("hold 384 240 40", "hold 144 240 20", "swipe 144 240 200 240 40");
        Assert.Null(Find("LevelBox(Clone)"));
        Play("hold 144 240 40", "tap 246 48");
        Assert.NotNull(Find("LevelBox(Clone)"));
        Assert.Equal("index", Application.loadedLevelName);
    }

    [Fact]
    public void Game_ends_only_past_seven_and_then_nothing_respawns()
    {
        Playing();
        // A total of 7 leaves the game running; the 8th point plus BackToCheckPoint ends it with
        // no PORK respawned.
        main.AddDemage(7);
        Frames(1);
        Assert.False(main.DeadMessage);
        Assert.Equal(1, Time.timeScale);
        main.AddDemage(1);
        main.BackToCheckPoint();
        Frames(10);
        Assert.True(main.DeadMessage);
        Assert.Null(Find("PORK"));
    }

    [Fact]
    public void Speed_buttons_stop_at_eight_and_step_down_one_at_a_time()
    {
        Playing();
        main.mainSpeed = main.finalSpeed = 8;
        // At 8 the speed-up button changes nothing and speed-down takes off one step; with
        // NoBackward set, a hold at 0 keeps mainSpeed at 0.
        Play("hold 180 60 2");
        Assert.Equal(8, main.finalSpeed);
        Play("hold 60 60 2");
        Assert.Equal(7, main.finalSpeed);
        main.mainSpeed = main.finalSpeed = 0;
        main.NoBackward = true;
        Play("hold 60 60 2");
        Assert.Equal(0, main.mainSpeed);
    }
}
