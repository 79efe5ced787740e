// J7 to J18: a level of the example host, played with touches and frames.
using UnityEngine;
using Xunit;
using static Game;

public class LevelTests
{
    [Fact]
    public void J7_LevelStartAndHud()
    {
        Start("Level1");
        Assert.True(Shows("<size=32>LEVEL</size> <size=64><color=white>1</color></size>"));
        TapGui("PLAY", 0);
        Assert.True(Shows("demage_0") && !Shows("PLAY"));
        Assert.False(main.menuOpen);
        Assert.Equal(1, Time.timeScale);
        Frames(120);
        Assert.True(Shows("<color=white>00:02</color>"));

        // Each speed change needs one frame before speedIndicator follows it: 3 gives vSpeed_v3
        // and any negative value tried here gives vSpeed_back.
        main.mainSpeed = 3;
        Frames(1);
        Assert.Equal("vSpeed_v3", Get<SpriteRenderer>("speedIndicator").sprite.name);
        main.mainSpeed = -3;
        Frames(1);
        Assert.Equal("vSpeed_back", Get<SpriteRenderer>("speedIndicator").sprite.name);
        main.Demage = 2;
        Frames(1);
        Assert.True(Shows("demage_2"));
    }

    [Fact]
    public void J8_TouchControls()
    {
        Reset();
        // Scheme 2 is the touch-only setup, so no btnControllers object may exist once play
        // starts.
        PlayerPrefs.SetInt("ControllsOptions", 2);
        Load("Level1");
        TapGui("PLAY");
        Assert.Null(Find("btnControllers"));
        float x = At("LEVEL").x;
        // A leftward swipe near the bottom edge moves LEVEL right, so x grows while mainSpeed
        // stays 0.
        Play("swipe 150 50 90 50 10");
        Assert.True(At("LEVEL").x > x);
        Assert.Equal(0, main.mainSpeed);

        // Horizontal swipes across the middle step finalSpeed, rightward to 1 and leftward back to
        // 0; the waits keep one gesture from running into the next.
        Play("swipe 200 300 400 300 10");
        Assert.Equal(1, main.finalSpeed);
        Play("wait 20", "swipe 400 300 200 300 10");
        Assert.Equal(0, main.finalSpeed);
        Play("wait 20", "swipe 400 50 460 50 10");
        Assert.Equal(4, main.finalSpeed);

        // Each action gets a 90-frame wait first so the previous one has finished; a swipe from y
        // 200 to 300 gives jump and the reverse gives crouch.
        Play("wait 90", "swipe 400 200 400 300 10");
        Assert.Equal("jump", main.Action);
        Play("wait 90", "swipe 400 300 400 200 10");
        Assert.Equal("crouch", main.Action);
        Play("wait 90");
        // The pointer goes out and back within one press: i from 0 to 10 moves y from 200 to 300,
        // and i from 11 to 20 moves it from 290 back to 200, with true passed on all 21 frames.
        for (int i = 0; i <= 20; i++)
        {
            Input.Pointer(400, i <= 10 ? 200 + 10 * i : 300 - 10 * (i - 10), true);
            Frames(1);
        }
        Assert.Equal("throw", main.Action);
    }

    [Fact]
    public void J9_ButtonControls()
    {
        Reset();
        PlayerPrefs.SetInt("ControllsOptions", 1);
        Load("Level1");
        // With scheme 1 the buttons sit at negative local x after Load, while entering the same
        // level through Start puts them at positive x.
        Assert.True(Find("btnControllers").transform.localPosition.x < 0);
        Play("tap 20 240");
        Assert.Equal("jump", main.Action);

        Start("Level1");
        Assert.True(Find("btnControllers").transform.localPosition.x > 0);
        TapGui("PLAY");
        // Holds at x 730 pick the action by height (90 crouch, 390 throw, 240 jump), and holds at
        // y 60 change speed (x 180 up, x 60 down).
        Play("hold 730 90 2");
        Assert.Equal("crouch", main.Action);
        Play("wait 90", "hold 730 390 2");
        Assert.Equal("throw", main.Action);
        Play("wait 90", "hold 730 240 2");
        Assert.Equal("jump", main.Action);
        Play("wait 90", "hold 180 60 2");
        Assert.Equal(1, main.finalSpeed);
        Play("wait 20", "hold 60 60 2");
        Assert.Equal(0, main.finalSpeed);
        Play("wait 20");
        float x = At("LEVEL").x;
        // A 10-frame hold on the speed-down button while already at 0 backs LEVEL right but leaves
        // mainSpeed at 0.
        Play("hold 60 60 10");
        Assert.True(At("LEVEL").x > x);
        Assert.Equal(0, main.mainSpeed);
    }

    [Fact]
    public void J10_Running()
    {
        Playing();
        main.finalSpeed = 3;
        // With a_change set, mainSpeed stays 0 for 14 frames, reaches 1 on frame 15, and reaches 3
        // within the next 30.
        main.a_change = true;
        Frames(14);
        Assert.Equal(0, main.mainSpeed);
        Frames(1);
        Assert.Equal(1, main.mainSpeed);
        Frames(30);
        Assert.Equal(3, main.mainSpeed);
        float layer = At("background1").x;
        Frames(12);
        // Worked value: 3 / 2f + 1 = 2.5, times -0.5 is -1.25, times 12 is -15, divided by 60 is
        // -0.25, checked to three decimals.
        Assert.Equal(-0.5f * (3 / 2f + 1) * 12 / 60, At("background1").x - layer, 3);
        Play("hold 180 60 2");
        Assert.Equal("run", Get<AudioSource>("PORK").clip.name);
        float x = At("LEVEL").x;
        Frames(10);
        // The distance LEVEL moved in 10 frames at this speed; the run at speed 8 must beat it by
        // half again.
        float slow = x - At("LEVEL").x;
        // fastStop with a target of 0 brings mainSpeed to 0 within 15 frames, and fastStop is
        // cleared by then.
        main.fastStop = true;
        main.finalSpeed = 0;
        Frames(15);
        Assert.Equal(0, main.mainSpeed);
        Assert.False(main.fastStop);

        // With the wall gone nothing stops the run, so speed 8 can be kept for the 600 frames
        // below.
        Object.Destroy(Find("wall"));
        main.mainSpeed = main.finalSpeed = 8;
        x = At("LEVEL").x;
        Frames(10);
        Assert.True(x - At("LEVEL").x > slow * 1.5f);
        // The starting bounds lie outside the expected range, so the first frame replaces them;
        // over 600 frames background1 must reach both -5.9 and 5.9.
        float lowest = 100, highest = -100;
        for (int i = 0; i < 600; i++)
        {
            Frames(1);
            lowest = System.Math.Min(lowest, At("background1").x);
            highest = System.Math.Max(highest, At("background1").x);
        }
        Assert.True(lowest <= -5.9f && highest >= 5.9f);
        Assert.Equal(At("PORK"), At("shadow"));
        main.mainSpeed = -3;
        x = At("LEVEL").x;
        Frames(10);
        Assert.True(At("LEVEL").x > x);
    }

    [Fact]
    public void J11_PigActions()
    {
        Playing();
        // A jump peaks at 3.5 to one digit within 80 frames, then Action returns to none and PORK
        // is back at y 0.5.
        Play("tap 730 240");
        float top = 0;
        for (int i = 0; i < 80; i++)
        {
            Frames(1);
            top = System.Math.Max(top, At("PORK").y);
        }
        Assert.Equal(3.5f, top, 1);
        Assert.Equal("none", main.Action);
        Assert.Equal(0.5f, At("PORK").y, 2);

        main.mainSpeed = main.finalSpeed = 5;
        // A crouch while running halves the RIDER box from 1 to 0.5, and the box is full height
        // again 80 frames later.
        Play("tap 730 90");
        Assert.Equal(0.5f, Get<BoxCollider2D>("RIDER").size.y);
        Frames(80);
        Assert.Equal(1, Get<BoxCollider2D>("RIDER").size.y);

        main.mainSpeed = main.finalSpeed = 0;
        // A throw at speed 0 lifts RIDER above y 2 and off the seat; within 120 frames he is
        // seated again and parented to PORK.
        Play("tap 730 390", "wait 30");
        Assert.False(main.OnSit);
        Assert.True(At("RIDER").y > 2);
        Frames(120);
        Assert.True(main.OnSit);
        Assert.Equal("PORK", Find("RIDER").transform.parent.name);

        ScrollTo(-26);
        main.mainSpeed = main.finalSpeed = 2;
        // Until gives PORK up to 200 frames to fall below y 0, and grounded must be false at that
        // point.
        Until(() => At("PORK").y < 0, 200);
        Assert.False(main.grounded);
    }

    [Fact]
    public void J12_BlockersAndTerrain()
    {
        Playing();
        // At -9.5 a run at speed 3 ends stopped with NoForward set, and the speed-up button can no
        // longer raise finalSpeed; a jump gets past, leaving mainSpeed at 2.
        ScrollTo(-9.5f);
        main.mainSpeed = main.finalSpeed = 3;
        Frames(120);
        Assert.Equal(0, main.mainSpeed);
        Assert.True(main.NoForward);
        Play("hold 180 60 2");
        Assert.Equal(0, main.finalSpeed);
        Play("tap 730 240", "wait 240");
        Assert.True(At("LEVEL").x < -13.25f, "the pig is past the wall");
        Assert.Equal(0.5f, At("PORK").y, 1);
        Assert.Equal(2, main.mainSpeed);

        Playing();
        ScrollTo(-17.5f);
        // At -17.5 speed 8 throws RIDER off (riderXoque), he lands with one point of Demage, a
        // 120-frame speed-down hold makes him catch PORK, and a jump seats him again.
        main.mainSpeed = main.finalSpeed = 8;
        Frames(20);
        Assert.False(main.OnSit);
        Assert.True(Get<rider>("RIDER").riderXoque);
        Frames(60);
        Assert.True(Get<rider>("RIDER").OnGround);
        Assert.Equal(1, main.Demage);
        Play("hold 60 60 120");
        Assert.True(Get<rider>("RIDER").catchPork);
        Assert.Equal("PORK", Find("RIDER").transform.parent.name);
        Play("wait 1", "tap 730 240");
        Assert.True(main.OnSit);
        Assert.False(Get<rider>("RIDER").catchPork);

        Playing();
        main.mainSpeed = main.finalSpeed = 2;
        // A 3 by 3 stairs trigger makes PORK move vertically and become kinematic, lifting him
        // above y 0.8 within 30 frames.
        Add("stairs", -4, 1, null, go => Scenes.Box(go, 3, 3, true).gameObject.AddComponent<schodyScript>());
        Frames(30);
        Assert.True(Get<player>("PORK").VerticalMove && Get<Rigidbody2D>("PORK").isKinematic);
        Assert.True(At("PORK").y > 0.8f);

        Playing();
        GameObject lift = Add("lift", -4, -0.5f, null, go => Scenes.Box(go, 2, 1).gameObject.AddComponent<windaScript>());
        // PORK is dropped from y 2 onto the lift so StartPos.y settles at 0.5; once the lift is
        // raised to y 1, the camera ends 2 above PORK.
        Find("PORK").transform.position = new Vector3(-4, 2, 0);
        Frames(60);
        Assert.Equal(0.5f, main.StartPos.y, 2);
        lift.transform.position = new Vector3(-4, 1, 0);
        Frames(110);
        Assert.Equal(2, Find("Main Camera").transform.position.y - At("PORK").y, 1);

        Playing();
        main.mainSpeed = 4;
        GameObject wall = Add("mur", -3, 1, null, go => Scenes.Box(go, 0.5f, 3, true).gameObject.AddComponent<murNosScript>());
        Frames(2);
        Assert.Equal(0, main.mainSpeed);

        Playing();
        // The blocker is a child of LEVEL and pushes LEVEL right within 10 frames.
        Add("smiglo", -2.5f, 0.5f, Find("LEVEL"), go => Scenes.Box(go, 1, 1).gameObject.AddComponent<smigloPorkBlockerScript>());
        float x = At("LEVEL").x;
        Frames(10);
        Assert.True(At("LEVEL").x > x);

        Playing();
        // The rider is put in the air first, so the finalRun trigger has to seat him, set NoAction
        // and force mainSpeed to 8.
        Get<rider>("RIDER").OnAir();
        Add("finalRun", -4, 1, Find("LEVEL"), go => Scenes.Box(go, 1, 3, true).gameObject.AddComponent<finaljump>());
        Frames(2);
        Assert.True(main.OnSit && main.NoAction);
        Assert.Equal(8, main.mainSpeed);
    }

    [Fact]
    public void J13_DamageAndGameOver()
    {
        Playing();
        // The hit sound is logged at once, damageBlast(Clone) appears one frame later and is gone
        // 15 frames after that.
        main.AddDemage(1);
        Assert.True(Said("sound: riderHit"));
        Frames(1);
        Assert.NotNull(Find("damageBlast(Clone)"));
        Assert.True(Shows("demage_1"));
        Frames(15);
        Assert.Null(Find("damageBlast(Clone)"));

        // 1 + 7 makes a total of 8, which is past the limit, so time stops and the game over text
        // shows.
        main.AddDemage(7);
        Frames(1);
        Assert.Equal(0, Time.timeScale);
        Assert.True(Shows("GAME <color=maroon>OVER</color>") && Shows("Sleeper is Awake"));
        TapGui("RESTART LEVEL");
        Assert.Equal("Level1", Application.loadedLevelName);
        Assert.Equal(0, main.Demage);
        Assert.False(main.DeadMessage);

        Playing();
        // Demage is raised to 5 so the pillow has something to clear; it resets Demage to 0 and
        // leaves a kurz-poduszka object under LEVEL.
        main.AddDemage(5);
        Add("pillow", -4.2f, 2, null, go =>
        {
            Scenes.Box(go, 1, 1, true);
            go.AddComponent<poduszkaBonus>().prekurz = Hazards.Dust();
        });
        Frames(2);
        Assert.Equal(0, main.Demage);
        Assert.Equal("LEVEL", Find("kurz-poduszka").transform.parent.name);

        Add("lost", -4.2f, 1.5f, null, go => Scenes.Box(go, 1, 1, true).gameObject.AddComponent<LostSleeperScript>());
        Frames(2);
        Assert.True(Shows("Sleeper LOST!"));
        TapGui("BACK TO MENU");
        Assert.Equal("index", Application.loadedLevelName);
    }

    [Fact]
    public void J14_CheckpointsAndFalls()
    {
        Playing();
        // Running at 2 for 360 frames must record a checkpoint at negative x; the position is
        // saved to compare after the fall.
        main.mainSpeed = main.finalSpeed = 2;
        Frames(360);
        Assert.True(main.CheckPointPosX < 0);
        float checkpoint = main.CheckPointPosX;
        main.mainSpeed = main.finalSpeed = 0;
        // Standing at -27.5 for 120 frames costs 2 Demage and sets GotoCheck; 300 frames later
        // LEVEL is back at the checkpoint, main.Pork is the live PORK and a jump works.
        ScrollTo(-27.5f);
        Frames(120);
        Assert.Equal(2, main.Demage);
        Assert.True(main.GotoCheck);
        Frames(300);
        Assert.Equal(checkpoint, At("LEVEL").x, 2);
        Assert.Equal(main.Pork, Find("PORK"));
        Assert.NotNull(main.Rider);
        Assert.Equal(0.5f, At("PORK").y, 2);
        Play("tap 730 240");
        Assert.Equal("jump", main.Action);

        Start("Level1");
        // PORK is removed so the intro has to create one: the sleeper falls after 100 frames, the
        // portal rises and a PORK exists again with NoAction cleared.
        Object.Destroy(Find("PORK"));
        GameObject level = Find("LEVEL");
        Add("walkarea", -4, 5, level, go => Scenes.Box(go, 2, 1, true));
        GameObject sleeper = Add("startSleeper", -4, 5, null, go =>
        {
            Scenes.Box(go, 0.5f, 0.5f);
            go.AddComponent<Rigidbody2D>().isKinematic = true;
            go.AddComponent<Animator>();
            go.AddComponent<startAnimScript>();
        });
        Add("portalUp", -2.7f, 3.5f, level, go =>
        {
            Scenes.Box(go, 1, 1, true);
            go.AddComponent<portalActive>().PortalCircle = Hazards.Portal();
        });
        Add("firstcheckpoint", -2.7f, 0.5f, level, go => Scenes.Box(go, 2, 1, true).gameObject.AddComponent<firstcheckpoint>());
        Frames(100);
        Assert.True(sleeper.GetComponent<Animator>().GetBool("fall"));
        Assert.NotNull(Find("portalUp/portal"));
        float y = At("portalUp").y;
        Frames(60);
        Assert.Null(Find("startSleeper"));
        Assert.True(At("portalUp").y > y);
        Assert.NotNull(Find("PORK"));
        Assert.False(main.NoAction);
    }

    [Fact]
    public void J15_LevelEnd()
    {
        Reset();
        // Two runs, the first idling 900 frames before the finish and the second not at all, and
        // each must show the record banner and store its own truncated timer in Level1Save.
        foreach (int wait in new[] { 900, 0 })
        {
            Load("Level1");
            TapGui("PLAY");
            Frames(wait);
            ScrollTo(-37.5f);
            main.mainSpeed = main.finalSpeed = 2;
            Frames(230);
            Assert.Null(Find("RIDER"));
            Assert.True(Shows("COMPLETE") && Shows(main.finalTimer));
            Assert.True(Shows("THE BEST TIME RECORD"));
            TapGui("CONTINUE");
            Assert.Equal("index", Application.loadedLevelName);
            Assert.Equal(1, total.LastLevel);
            Assert.Equal((int)main.mainTimer, PlayerPrefs.GetInt("Level1Save"));
        }
        Play("hold 400 240 40");
        // The expected text pads with a single zero, so it matches only while the truncated timer
        // is one digit.
        Assert.Equal("BEST TIME: 00:0" + (int)main.mainTimer, Get<TextMesh>("LevelTime").text);

        Playing();
        // The end portal sets NoAction and plays music-end within 2 frames; 200 frames later PORK
        // is gone and COMPLETE shows.
        Add("portalEnd", -3, 0.5f, Find("LEVEL"), go =>
        {
            Scenes.Picture(go, "portal-end");
            Scenes.Box(go, 1, 1, true);
            var end = go.AddComponent<portalEndScript>();
            end.PortalCircle = Hazards.Portal();
            end.EndSprite = new Sprite { name = "portal-closed" };
        });
        Frames(2);
        Assert.True(main.NoAction);
        Assert.True(Said("sound: music-end"));
        Frames(200);
        Assert.Null(Find("PORK"));
        Assert.True(Shows("COMPLETE"));
    }

    [Fact]
    public void J16_PauseMenu()
    {
        Playing();
        // QuitBtn pauses by setting timeScale to 0, and BACK to GAME restores 1 and closes the
        // menu.
        TapGui("QuitBtn");
        Assert.Equal(0, Time.timeScale);
        TapGui("BACK to GAME");
        Assert.Equal(1, Time.timeScale);
        Assert.False(main.menuOpen);

        TapGui("QuitBtn");
        TapGui("OPTIONS");
        Assert.NotNull(Find("fullBlack"));
        // Option 2 removes btnControllers one frame later, and option 1 brings them back at
        // negative local x.
        TapGui("nBtnCoption2");
        Frames(1);
        Assert.Null(Find("btnControllers"));
        TapGui("nBtnCoption1");
        Assert.True(Find("btnControllers").transform.localPosition.x < 0);
        TapGui("SOUNDS:");
        Assert.False(main.soundeffects);
        TapGui("MUSIC:");
        Assert.True(Get<AudioSource>("slowMusic").mute);
        TapGui("closeBtn");
        // After QUIT GAME logs application quit, the pause menu still answers BACK to MENU.
        TapGui("QUIT GAME");
        Assert.True(Said("application quit"));
        TapGui("BACK to MENU");
        Assert.Equal("index", Application.loadedLevelName);
    }

    [Fact]
    public void J17_Camera()
    {
        Playing();
        // PORK is dropped from y 4 onto a ground box whose top is at 3, ending at 3.5, with the
        // camera 2 above at 5.5.
        Find("PORK").transform.position = new Vector3(-4, 4, 0);
        Add("high", -4, 2.5f, Find("LEVEL"), go =>
        {
            go.tag = "ground";
            Scenes.Box(go, 3, 1);
            go.AddComponent<groundScript>();
        });
        Frames(60);
        Assert.Equal(3.5f, At("PORK").y, 2);
        Assert.Equal(5.5f, At("Main Camera").y, 2);

        Add("camHere", -4, 4, null, go =>
        {
            Scenes.Box(go, 3, 3, true);
            go.AddComponent<BringCamHere>().CamPointBonus = new Vector2(1.5f, 0);
        });
        Frames(60);
        // Worked value: PORK 3.5 plus the 2 offset plus twice the bonus's 1.5 gives 8.5.
        Assert.Equal(3.5f + 2 + 1.5f * 2, At("Main Camera").y, 2);
    }

    [Fact]
    public void J18_SoundAndMusic()
    {
        Start("Level1");
        Assert.True(Said("sound: music-slow") && Get<AudioSource>("slowMusic").isPlaying);
        sound.PlaySound("jump");
        Assert.True(Said("sound: jump"));
        main.soundeffects = false;
        // Output is cleared so that Said only sees what is logged after this line.
        Output.GetStringBuilder().Clear();
        sound.PlaySound("jump");
        Assert.False(Said("sound: jump"));

        sound.ChangeSound("fast");
        Assert.True(Said("sound: music-fast"));
        // 100 frames into the change to fast, both tracks stand at volume 0.5; by 210 frames
        // slowMusic has stopped.
        Frames(100);
        Assert.Equal(0.5f, Get<AudioSource>("fastMusic").volume, 2);
        Assert.Equal(0.5f, Get<AudioSource>("slowMusic").volume, 2);
        Frames(110);
        Assert.False(Get<AudioSource>("slowMusic").isPlaying);

        sound.ChangeSound("slow");
        Frames(100);
        Assert.Equal(0.5f, Get<AudioSource>("slowMusic").volume, 2);
        Frames(110);
        Assert.False(Get<AudioSource>("fastMusic").isPlaying);

        sound.EndSound();
        Assert.True(Said("sound: music-end") && Get<AudioSource>("endMusic").isPlaying);
        // With soundMusic off, musicOnOff mutes all three tracks.
        main.soundMusic = false;
        sound.musicOnOff();
        Assert.True(Get<AudioSource>("fastMusic").mute && Get<AudioSource>("slowMusic").mute && Get<AudioSource>("endMusic").mute);

        Reset();
        // A stored musiconoff of 1 makes the level load without starting music-slow.
        PlayerPrefs.SetInt("musiconoff", 1);
        Load("Level1");
        Assert.False(Said("sound: music-slow"));
    }
}
