// J28 to J31: the tutorial, the final and titles, the ads scene and the delay scene.
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;
using static Game;

public class SceneTests
{
    [Fact]
    public void J28_Tutorial()
    {
        Start("tutorial");
        Assert.True(Shows("TUTORIAL"));
        TapGui("PLAY");
        var speed = Get<tutinfo>("info_Speed");
        // Near -5 the speed hint animates (its pulse grows and Palec leaves PalecPosition); back
        // at 0 it stops and Palec returns to PalecPosition.
        ScrollTo(-5);
        Frames(2);
        Assert.True(speed.AnimOn);
        Assert.True(speed.PulseImg.transform.localScale.x > 0);
        Frames(20);
        Assert.NotEqual(speed.PalecPosition, speed.Palec.transform.localPosition);
        ScrollTo(0);
        Frames(2);
        Assert.False(speed.AnimOn);
        Assert.Equal(speed.PalecPosition, speed.Palec.transform.localPosition);

        ScrollTo(-32);
        // At -32 the tap removes info_Options, and the speed hint is then at local y 4.04.
        Play("tap 400 283");
        Assert.Null(Find("info_Options"));
        Assert.Equal(4.04f, speed.transform.localPosition.y, 2);

        ScrollTo(-30);
        // A 90-frame speed-up hold from -30 brings RIDER under gancho, after which index loads
        // within 300 frames.
        Play("hold 180 60 90");
        Until(() => Find("RIDER").transform.parent.name == "gancho");
        Assert.Equal("gancho", Find("RIDER").transform.parent.name);
        Until(() => Application.loadedLevelName == "index", 300);
        Assert.Equal("index", Application.loadedLevelName);
    }

    [Fact]
    public void J29_FinalAndTitles()
    {
        Playing();
        GameObject camera = Find("Main Camera");
        float x = camera.transform.position.x;
        GameObject bed = Add("sleeper-in-bed", -3, 1, Find("LEVEL"), go =>
        {
            Scenes.Picture(go, "bed-final");
            Scenes.Box(go, 1, 2, true);
            go.AddComponent<AudioSource>();
            var final = go.AddComponent<bedtoTitles_script>();
            final.EndSprite = new Sprite { name = "bed-empty" };
            final.PortalCircle = Hazards.Portal();
            final.Wakeup_pos = Scenes.Make("wakeupPos", 0, 0, go);
            final.Standup_pos = Scenes.Make("standupPos", 1, 0, go);
            GameObject wakeup = Scenes.Make("wakeup");
            wakeup.AddComponent<fromBadtoWalkScript>();
            final.Wakeup_figure = Engine.Prefab(wakeup);
            GameObject walker = Scenes.Make("walker");
            walker.AddComponent<Animator>();
            walker.AddComponent<Rigidbody2D>().isKinematic = true;
            Scenes.Box(walker, 0.3f, 1);
            walker.AddComponent<finalRiderWalk>();
            final.StandUp_figure = Engine.Prefab(walker);
            GameObject screen = Scenes.Make("finalScreen");
            var titles = screen.AddComponent<titlesAnimator>();
            titles.MovingColumn = Scenes.Make("column", 0, -5, screen);
            final.FinalScreen = Engine.Prefab(screen);
            final.MoveBg = Scenes.Make("bgUp", 0, -2);
            final.MoveBg2 = Scenes.Make("bgDown", 0, -4.9f);
            final.BackgroundtoPoint = -1.5f;
        });
        // Both trigger objects belong to LEVEL; Riderstop must be gone before the final screen
        // appears.
        Scenes.Box(Scenes.Make("getMugTrig", -1.7f, 1, Find("LEVEL")), 0.2f, 1, true);
        Scenes.Box(Scenes.Make("Riderstop", -1.5f, 1, Find("LEVEL")), 0.2f, 1, true);
        // Within 60 frames PORK is gone, the bed shows bed-empty and a portal clone exists; 150
        // frames later finalScreen is set, the buttons are gone and the bed is hidden.
        Frames(60);
        Assert.Null(Find("PORK"));
        Assert.Equal("bed-empty", bed.GetComponent<SpriteRenderer>().sprite.name);
        Assert.NotNull(Find("portal_0(Clone)"));
        Frames(150);
        Assert.True(main.finalScreen);
        Assert.Null(Find("btnControllers"));
        Assert.False(bed.GetComponent<SpriteRenderer>().enabled);
        // StandUp and StartWalk are sent directly to the clones instead of waiting for their
        // animations to send them.
        Find("wakeup(Clone)").SendMessage("StandUp");
        Frames(1);
        Assert.Null(Find("wakeup(Clone)"));
        Find("walker(Clone)").SendMessage("StartWalk");
        Until(() => bed.GetComponent<bedtoTitles_script>().finalBanjo);
        Assert.True(Find("walker(Clone)").GetComponent<Animator>().GetBool("getMug"));
        Until(() => !Find("Riderstop"));
        Until(() => Find("finalScreen(Clone)"));
        // The camera ends 7.5 to the right of where it started, and skipping is allowed by then.
        Assert.Equal(x + 7.5f, camera.transform.position.x, 1);
        Assert.True(main.finalSkip);
        Frames(300);
        Assert.True(Find("column").transform.localPosition.y > -5);

        Add("link", -3, 0, camera, go => { Scenes.Box(go, 1, 1); go.AddComponent<finalBotton>().LinkURL = "https://porkour.example/"; });
        Add("toAd", 3, 0, camera, go => { Scenes.Box(go, 1, 1); go.AddComponent<finalBotton>().toAdd = true; });
        // Only the link button opens a URL; the tap on toAd logs none.
        Play("tap 240 240");
        Assert.True(Said("url opened: https://porkour.example/"));
        Output.GetStringBuilder().Clear();
        Play("tap 560 240");
        Assert.False(Said("url opened"));
        TapGui("SKIP");
        Assert.Equal("ads", Application.loadedLevelName);
    }

    [Fact]
    public void J30_AdsScene()
    {
        Reset();
        // While ready is false, 120 frames show no ad; once it is true, an ad appears within 31
        // frames.
        Advertisement.ready = false;
        Load("ads");
        Frames(120);
        Assert.False(Said("ad shown"));
        Advertisement.ready = true;
        Frames(31);
        Assert.True(Said("ad shown"));
    }

    [Fact]
    public void J31_DelayScene()
    {
        Reset();
        // timeScale is 0 and the input holds a single wait 85 line before Main runs, yet index
        // must follow delay within 10 frames.
        Time.timeScale = 0;
        System.Console.SetIn(new System.IO.StringReader("wait 85"));
        Program.Main(new string[0]);
        Assert.Equal("delay", Application.loadedLevelName);
        Frames(10);
        Assert.Equal("index", Application.loadedLevelName);
    }
}
