// J25 to J27: the bosses, added to the example's Level1 as the editor would wire them.
using System.Linq;
using UnityEngine;
using Xunit;
using static Game;
using static Hazards;

/// <summary>
/// Each fact builds one boss out of components on the running Level1, as the editor would wire it,
/// then drives frames through Game's helpers and checks positions, flags, damage and printed
/// sounds.
/// </summary>
public class BossTests
{
    /// <summary>
    /// The trigger goes under LEVEL at height 1 with a 1 by 3 box. Because Add keeps the object
    /// inactive while wire runs, the caller's script is in place before the object wakes.
    /// </summary>
    static GameObject Trigger(string name, float x, System.Action<GameObject> wire) =>
        Add(name, x, 1, Level, go => { Scenes.Box(go, 1, 3, true); wire(go); });

    [Fact]
    public void J25_MosquitoBoss()
    {
        // Playing resets all static state, loads Level1 and taps PLAY, so the player is already
        // running when it reaches the triggers at x -4.
        Playing();
        // Assigned inside the wiring lambda and captured, so the asserts below can reach the
        // hands' komarHCscript.
        var hands = default(komarHCscript);
        // The mosquito hangs under the Main Camera, so every localPosition checked below is
        // relative to the camera.
        GameObject komar = Add("komar", 0, 0, Find("Main Camera"), go =>
        {
            go.AddComponent<AudioSource>();
            GameObject handsObject = Scenes.Make("hands", 0, -0.5f, go);
            handsObject.AddComponent<Animator>();
            hands = handsObject.AddComponent<komarHCscript>();
            // Each thing the hands can drop is a prefab. The packet gets a Rigidbody2D and a box
            // so it can fall, and its kurz is later found under LEVEL as kurz-pack.
            hands.paquete = Prefab("packet", p =>
            {
                p.AddComponent<Rigidbody2D>();
                Scenes.Box(p, 0.5f, 0.5f);
                p.AddComponent<packetScript>().kurz = Dust();
            });
            hands.beczka = Prefab("beczka");
            hands.perro = Prefab("perro");
            hands.tubo = Prefab("tubo");
            hands.box = Prefab("box");
            hands.minikomar = Prefab("miniKomar", m =>
            {
                Kinematic(m, 1, 1);
                m.AddComponent<AudioSource>();
                m.AddComponent<miniKomarScript>().prekurz = Dust();
            });
            go.AddComponent<komarScript>().HandsController = handsObject;
        });
        // With Ontype true and type beczki, this trigger starts the fight. Two frames later the
        // mosquito must already be at local x -5 to -4.8 and the fast music must have been
        // printed.
        Trigger("komarStart", -4, go =>
        {
            var start = go.AddComponent<komarTrigOn>();
            start.KomartoCall = komar;
            start.TypeOfKomar = "beczki";
            start.Ontype = true;
        });
        Frames(2);
        Assert.InRange(komar.transform.localPosition.x, -5, -4.8f);
        Assert.True(Said("sound: music-fast"));
        // Waits up to 800 frames for the throw flag. By then the mosquito has crossed to local x
        // 3.5 to 5.5 at a height of 1.5 to 2.5, and the throw type is still beczki.
        Until(() => hands.GetComponent<Animator>().GetBool("throw"), 800);
        Assert.InRange(komar.transform.localPosition.x, 3.5f, 5.5f);
        Assert.InRange(komar.transform.localPosition.y, 1.5f, 2.5f);
        Assert.Equal("beczki", hands.TypeOfThrow);
        // The stub Animator plays no clips, so SueltaLo is sent by hand. The packet must first
        // hang as hands/pack, then be gone within 120 frames, leaving its kurz and a barrel or dog
        // clone under LEVEL.
        hands.gameObject.SendMessage("SueltaLo");
        Assert.NotNull(Find("hands/pack"));
        Until(() => !Find("pack"), 120);
        Assert.Null(Find("pack"));
        Assert.Equal("LEVEL", Find("kurz-pack").transform.parent.name);
        Assert.Contains(Level.transform.Cast<Transform>(), t => t.name == "beczka(Clone)" || t.name == "perro(Clone)");

        // With the type switched to komar, the same release drops a miniKomar. It must hit the pig
        // exactly once and be gone afterwards.
        hands.TypeOfThrow = "komar";
        hands.gameObject.SendMessage("SueltaLo");
        Assert.NotNull(Find("miniKomar"));
        Until(() => main.Demage > 0);
        Assert.Equal(1, main.Demage);
        Assert.Null(Find("miniKomar"));

        // A second komarTrigOn left with its default Ontype ends the fight. Within 300 frames the
        // mosquito rises to local y 8 or more and the slow music is printed.
        Trigger("komarEnd", -4, go => go.AddComponent<komarTrigOn>().KomartoCall = komar);
        Frames(300);
        Assert.True(komar.transform.localPosition.y >= 8);
        Assert.True(Said("sound: music-slow"));

        // A separate fly-by object starts at (0, 5). Within 60 frames of its trigger it must be
        // past x 4, and within 700 more it must be destroyed.
        GameObject flyBy = Scenes.Make("komarMovie", 0, 5);
        Trigger("komarMovieTrigger", -4, go => go.AddComponent<komarMovie>().KomarMovie = flyBy);
        Frames(60);
        Assert.True(flyBy.transform.position.x > 4);
        Until(() => !flyBy, 700);
        Assert.False(flyBy);
    }

    [Fact]
    public void J26_GreenMosquito()
    {
        Playing();
        Object.Destroy(Find("wall"));
        Object.Destroy(Find("beam"));
        KurzContainer();
        // The cloud starts inactive with two pictured children. The start script must show it, and
        // must have emptied it by the time L16start has removed itself.
        GameObject cloud = Scenes.Make("cloud", -9, 1.5f, Level);
        Scenes.Picture(Scenes.Make("cloud1", 0, 0, cloud));
        Scenes.Picture(Scenes.Make("cloud2", 1, 0, cloud));
        cloud.active = false;
        // Made at the cloud's spot, cuatka must be destroyed by the start script.
        GameObject cuatka = Scenes.Make("cuatka", -9, 1.5f, Level);
        Transform ball = Prefab("acidBall", b =>
        {
            Kinematic(b, 0.3f, 0.3f);
            b.AddComponent<AudioSource>();
            b.AddComponent<acidBallScript>().prekurz = Dust();
        });
        // Collision and gComarBodyScript sit on the child greenKomar_0, while the parent's script
        // throws acid balls. The clone is later found as GreenComar.
        Transform green = Prefab("gc", g =>
        {
            g.AddComponent<AudioSource>();
            g.AddComponent<greenComarScript>().AcidBall = ball;
            Kinematic(Scenes.Make("greenKomar_0", 0, 0, g), 1, 1).AddComponent<gComarBodyScript>();
        });
        // Right after the trigger the player loses control. While GreenComar appears the camera is
        // near x -3, and once L16start is gone control returns with the camera near -2.5.
        Trigger("L16start", -4, go =>
        {
            var start = go.AddComponent<L16startActionScript>();
            start.Cuatka2destroy = cuatka;
            start.Cloud2show = cloud;
            start.GreenComar = green;
            start.runPanel = Scenes.Make("runPanel", 0, -3, go);
        });
        Frames(2);
        Assert.True(main.NoAction);
        Until(() => Find("GreenComar"));
        Assert.Equal(-3, At("Main Camera").x, 1);
        Assert.Null(Find("cuatka"));
        Assert.True(cloud.active);
        Until(() => !Find("L16start"), 900);
        Assert.Equal(0, cloud.transform.childCount);
        Assert.False(main.NoAction);
        Assert.Equal(-2.5f, At("Main Camera").x, 1);

        // Both speeds are raised to 6 before waiting for the first acid ball. One hit must give
        // Demage 1, with the mosquito then hovering near y 1.
        main.mainSpeed = main.finalSpeed = 6;
        Until(() => Find("acidBall"), 900);
        Until(() => main.Demage > 0, 300);
        Assert.Equal(1, main.Demage);
        Assert.Equal(0.5f + 0.5f, At("GreenComar").y, 1);

        // Putting the mosquito 0.2 below PORK for two frames takes Demage from 1 to 11 and sets
        // the dead comment, so touching it costs 10.
        Find("GreenComar").transform.position = At("PORK") - new Vector3(0, 0.2f, 0);
        Frames(2);
        Assert.Equal(11, main.Demage);
        Assert.Equal("AcidMosquito got U!", main.DeadComment);

        // Start resets everything, so the end of the fight is checked on a fresh Level1 with a new
        // kurz container and a mosquito instanced straight at x 6.
        Start("Level1");
        KurzContainer();
        // Three inactive acid stains at (6, 1), each with one child, which the end script must
        // switch on.
        GameObject[] plama = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            plama[i] = Scenes.Make("plama" + i, 6, 1, Level);
            Scenes.Make("part", 0, 0, plama[i]);
            plama[i].active = false;
        }
        Object.Instantiate(green, new Vector3(6, 1, 0), Quaternion.identity);
        // The end trigger is at the mosquito's x. Within two frames GreenComar is gone, all three
        // stains are active, the container holds 10 children and the slow music is printed.
        Trigger("L16end", 6, go =>
        {
            var end = go.AddComponent<L16endActions>();
            end.acidPlama1 = plama[0];
            end.acidPlama2 = plama[1];
            end.acidPlama3 = plama[2];
        });
        Frames(2);
        Assert.Null(Find("GreenComar"));
        Assert.True(plama[0].active && plama[1].active && plama[2].active);
        Assert.Equal(10, Find("kurzContainer").transform.childCount);
        Assert.True(Said("sound: music-slow"));
    }

    [Fact]
    public void J27_RoosterBoss()
    {
        // Runs the start of the fight twice, with FinalShorter 0 and then 1. Each Playing resets
        // all state, so only the second pass's scene is left for the fight after the loop.
        foreach (int shorter in new[] { 0, 1 })
        {
            Playing();
            // Set after Playing, whose Reset deletes every pref, and before the starter's first
            // frames can read it.
            PlayerPrefs.SetInt("FinalShorter", shorter);
            KurzContainer();
            Scenes.Make("highPoint", -12, 8);
            GameObject before = Scenes.Make("muroBefore", -6, 1, Level);
            Scenes.Picture(Scenes.Make("brick-wall_bg", 0, 0, before));
            GameObject after = Scenes.Make("muroAfter", -6, 1, Level);
            after.active = false;
            GameObject background = Scenes.Make("kogutBackground", 0, -3);
            GameObject placement = Scenes.Make("kogutPlacement", -9, 4);
            // The rooster has no parent and starts far off at (-20, 8). KogutAnimController on its
            // corpse child spawns the waves, and kogutCorpseScript holds the fly and rain prefabs.
            GameObject kogut = Add("kogut", -20, 8, null, go =>
            {
                Scenes.Box(go, 2, 2, true);
                Scenes.Audio(go, "rain");
                var corpse = go.AddComponent<kogutCorpseScript>();
                corpse.ScreenCenter = Scenes.Make("screenCenter", 0, 0, Find("Main Camera"));
                corpse.Corpse = Scenes.Make("corpse", 0, 0, go);
                corpse.Corpse.AddComponent<Animator>();
                var crow = corpse.Corpse.AddComponent<KogutAnimController>();
                crow.Dziub = Scenes.Make("dziub", 0.5f, 0, corpse.Corpse);
                crow.KukurykuWave = Prefab("kukuWave", w =>
                {
                    Kinematic(w, 0.5f, 0.5f);
                    w.AddComponent<AudioSource>();
                    w.AddComponent<kukuWaveScript>();
                });
                corpse.muchaCorpse = Prefab("mucha", m =>
                {
                    Kinematic(m, 0.5f, 0.5f);
                    m.AddComponent<AudioSource>();
                    m.AddComponent<muchaScript>();
                });
                corpse.wodaObj = Prefab("woda", w => Kinematic(w, 0.2f, 0.2f).AddComponent<DeszczScript>());
            });
            GameObject sleepy = Scenes.Make("sleepyKogut", -8, 1, Level);
            sleepy.AddComponent<Animator>();
            var starter = sleepy.AddComponent<kogutStarterScript>();
            starter.muroBefore = before;
            starter.muroAfter = after;
            // The returned trigger is handed to the starter as OpenTriger, so the starter can
            // refer to the wake trigger.
            GameObject wake = Trigger("kogutWake", -4, go =>
            {
                var script = go.AddComponent<KogutWakeUpScript>();
                script.SleepyKogut = sleepy;
                script.BackgroundtoMove = background;
                script.runPanel = Scenes.Make("runPanel", 0, -3, go);
                script.KogutPlacement = placement;
                script.KogutReal = kogut;
            });
            starter.OpenTriger = wake;
            Frames(2);
            Assert.True(main.NoAction);
            // Only the long path, FinalShorter 0, sets suprice on the pig's Animator.
            Assert.Equal(shorter == 0, Get<Animator>("PORK").GetBool("suprice"));
            // The paths differ here. With 1 the wall is already swapped when the wait ends, and
            // with 0 the wait ends on Gogo and ToBlast is sent by hand to swap it. Either way
            // FinalShorter ends at 1.
            Until(() => starter.ThisAnim.GetBool("Gogo") || after.active, 400);
            Assert.True(background.transform.localPosition.y > -1.33f);
            Assert.Equal(-7, At("Main Camera").x, 1);
            Assert.True(Said("sound: music-fast"));
            Assert.Equal(shorter == 1, after.active);
            if (shorter == 0) sleepy.SendMessage("ToBlast");
            Assert.True(after.active && !before.active);
            Assert.Equal(5, Find("kurzContainer").transform.childCount);
            Assert.Equal(1, PlayerPrefs.GetInt("FinalShorter"));
            // Within 10 frames the run panel under the wake trigger must rise, and within 120
            // frames the trigger must destroy itself.
            Transform panel = wake.GetComponent<KogutWakeUpScript>().runPanel.transform;
            float panelY = panel.position.y;
            Frames(10);
            Assert.True(panel.position.y > panelY);
            Until(() => !wake, 120);
            Assert.False(wake);
        }

        // The rooster found here is the one from the second pass, FinalShorter 1.
        var rooster = Find("kogut").GetComponent<kogutCorpseScript>();
        Until(() => rooster.onShow);
        Assert.False(main.NoAction);
        // With mainSpeed 3, finalSpeed 0 and a_change set, mainSpeed must fall to 0 within 200
        // frames without any exception being printed.
        main.mainSpeed = 3;
        main.finalSpeed = 0;
        main.a_change = true;
        Until(() => main.mainSpeed == 0, 200);
        Assert.False(Said("exception"));
        // The fly attack: muchaClock appears within 200 frames, and then either it hits once or it
        // disappears. The assert requires the hit.
        Until(() => Find("muchaClock"), 200);
        Until(() => main.Demage > 0 || !Find("muchaClock"), 900);
        Assert.Equal(1, main.Demage);

        // Waits up to 1800 frames for the kukriquuu flag, then sends Kukuryku by hand. The wave
        // clone must cost exactly one more point and be gone within 300 frames.
        Until(() => rooster.Corpse.GetComponent<Animator>().GetBool("kukriquuu"), 1800);
        rooster.Corpse.SendMessage("Kukuryku");
        Assert.NotNull(Find("kukuWave(Clone)"));
        int damage = main.Demage;
        Until(() => !Find("kukuWave(Clone)"), 300);
        Assert.Equal(damage + 1, main.Demage);

        // The output so far is kept so that only lines printed from here on are searched.
        string heard = Output.ToString();
        // The rooster is placed again on every frame, so the offset (1.5, 1.4) from PORK holds for
        // all 60 frames, and no rain sound may be printed. Directly 2.5 above, a woda clone must
        // appear within 60 frames.
        for (int i = 0; i < 60; i++)
        {
            rooster.transform.position = At("PORK") + new Vector3(1.5f, 1.4f, 0);
            Frames(1);
        }
        Assert.DoesNotContain("sound: rain", Output.ToString().Substring(heard.Length));
        rooster.transform.position = At("PORK") + new Vector3(0, 2.5f, 0);
        Until(() => Find("woda(Clone)"), 60);
        Assert.NotNull(Find("woda(Clone)"));

        // An exit trigger with trigOut set, pointing at the rooster. Within two frames the slow
        // music plays, and over 30 frames the rooster's local y rises.
        Trigger("kogutOut", -4, go =>
        {
            var trigger = go.AddComponent<kogutTriggerScript>();
            trigger.trigOut = true;
            trigger.SleepyKogut = rooster.gameObject;
        });
        Frames(2);
        Assert.True(Said("sound: music-slow"));
        float y = rooster.transform.localPosition.y;
        Frames(30);
        Assert.True(rooster.transform.localPosition.y > y);
    }
}
