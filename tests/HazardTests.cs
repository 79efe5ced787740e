// J19 to J24: hazards and characters, added to the example's Level1 as the editor would wire them.
using System.Linq;
using UnityEngine;
using Xunit;
using static Game;
using static Hazards;

/// <summary>
/// Each fact adds hazards or characters to a fresh Level1 and checks, frame by frame, how they
/// move, which Animator flags they set and how much Demage they cause.
/// </summary>
public class HazardTests
{
    [Fact]
    public void J19_BarrelsAndAcid()
    {
        // The launcher has lauchDelay 30. After 31 frames a barrel must hang under it as
        // launcher/beczka, and over the next 10 its x falls and its front's z angle changes.
        Start("Level1");
        Transform barrel = Prefab("beczka", go =>
        {
            Scenes.Box(go, 0.8f, 0.8f, true);
            var script = go.AddComponent<beczkaScript>();
            script.DirLeft = true;
            script.prekurz = Dust();
            Scenes.Picture(script.front = Scenes.Make("front", 0, 0, go));
        });
        Add("launcher", 0, 1.5f, Level, go =>
        {
            var launcher = go.AddComponent<barrillLoucher>();
            launcher.barrillChild = barrel;
            launcher.lauchDelay = 30;
        });
        Frames(31);
        float x = At("launcher/beczka").x;
        float angle = Find("launcher/beczka/front").transform.eulerAngles.z;
        Frames(10);
        Assert.True(At("launcher/beczka").x < x);
        Assert.NotEqual(angle, Find("launcher/beczka/front").transform.eulerAngles.z);
        // Within 110 more frames the barrel hits once and leaves kurz-beczka under LEVEL.
        Frames(110);
        Assert.Equal(1, main.Demage);
        Assert.Equal("LEVEL", Find("kurz-beczka").transform.parent.name);

        // The acid pool sits at -4, where the pig stands, and the checkpoint is at x 6.
        Start("Level1");
        Add("acid", -4, 0.5f, Level, go =>
        {
            Scenes.Box(go, 1, 1, true);
            go.AddComponent<AudioSource>();
            go.AddComponent<acidBarrilScript>().AcidPlusk = Scenes.Make("plusk", 0, 0, go);
            go.GetComponent<acidBarrilScript>().AcidPlusk.AddComponent<Animator>();
        });
        main.CheckPointPosX = 6;
        // Each fall costs 2, and only after about 100 frames. For fall 1 Demage is 0 then 2, and
        // for fall 2 it is 2 then 4. Each time PORK returns with LEVEL at the checkpoint's 6.
        for (int fall = 1; fall <= 2; fall++)
        {
            // The respawn left LEVEL at x 6, so it is scrolled back to 0 to bring the pool under
            // the pig again.
            if (fall == 2) ScrollTo(0); // the same pool again under the respawned pig
            Frames(2);
            Assert.True(Get<Animator>("plusk").GetBool("plusk"));
            Assert.Null(Find("PORK"));
            Frames(100);
            Assert.Equal(2 * fall - 2, main.Demage);
            Frames(10);
            Assert.Equal(2 * fall, main.Demage);
            Until(() => Find("PORK"));
            Assert.Equal(6, At("LEVEL").x);
        }

        // The total acid pool ends the run. After 112 frames DeadMessage is set and the GUI shows
        // its text.
        Start("Level1");
        Add("acidTotal", -4, 0.5f, Level, go =>
        {
            Scenes.Box(go, 1, 1, true);
            go.AddComponent<acidBarrilTotalScript>().AcidPlusk = Scenes.Make("plusk", 0, 0, go);
            go.GetComponent<acidBarrilTotalScript>().AcidPlusk.AddComponent<Animator>();
        });
        Frames(112);
        Assert.True(main.DeadMessage);
        Assert.True(Shows("Acid things... =("));

        Start("Level1");
        // A falling drop with no parent starts above the pig. Within 60 frames it must hit once
        // and destroy itself.
        Add("drop", -4.2f, 4, null, go => Kinematic(go, 0.2f, 0.2f).AddComponent<DeszczScript>());
        Frames(60);
        Assert.Equal(1, main.Demage);
        Assert.Null(Find("drop"));
    }

    [Fact]
    public void J20_Electricity()
    {
        Start("Level1");
        // The impulse prefab has a twin child with its own Animator, and both must show the shock.
        Transform impulse = Prefab("electric-impulse", go =>
        {
            Kinematic(go, 0.4f, 0.4f);
            go.AddComponent<Animator>();
            go.AddComponent<AudioSource>();
            var script = go.AddComponent<ElectricImpulseScript>();
            script.TwinElectron = Scenes.Make("twin", 0, 0, go);
            script.TwinElectron.AddComponent<Animator>();
        });
        Add("transformer", 0, 4, Level, go =>
        {
            // One impulse travels between start and end, which are 2 apart under the transformer.
            var script = go.AddComponent<transformatorScript>();
            script.ImpulseNum = 1;
            script.Impulse = impulse;
            script.StartPoint = Scenes.Make("start", 0, 0, go);
            script.EndPoint = Scenes.Make("end", 2, 0, go);
        });
        // Waits up to 3000 frames for the impulse to appear as a child of the transformer.
        for (int i = 0; i < 3000 && !Find("transformer/impulse"); i++) Frames(1);
        Transform spark = Find("transformer/impulse").transform;
        // Over 120 frames the farthest local x and any backward step are recorded. The peak must
        // be 1.9 to 2.2, near the end point's 2, and it must turn back.
        float highest = 0, last = 0;
        bool back = false;
        for (int i = 0; i < 120; i++)
        {
            Frames(1);
            highest = System.Math.Max(highest, spark.localPosition.x);
            back |= spark.localPosition.x < last;
            last = spark.localPosition.x;
        }
        Assert.InRange(highest, 1.9f, 2.2f);
        Assert.True(back);
        // At time scale 1.3 the spark is run until it passes x 2, and at 0.1 it must be back under
        // 2 within 60 frames. The scale persists until reset, so it is set back to 1.
        Time.timeScale = 1.3f;
        Until(() => spark.localPosition.x > 2, 200);
        Time.timeScale = 0.1f;
        Frames(60);
        Assert.True(spark.localPosition.x < 2);
        Time.timeScale = 1;

        // On the pig, both Animators get shock within two frames. Shock, sent by hand, then costs
        // one point and destroys the spark, and a new one arrives within 3000 frames.
        spark.position = At("PORK");
        Frames(2);
        Assert.True(spark.GetComponent<Animator>().GetBool("shock"));
        Assert.True(spark.GetComponent<ElectricImpulseScript>().TwinElectron.GetComponent<Animator>().GetBool("shock"));
        spark.gameObject.SendMessage("Shock");
        Frames(1);
        Assert.Equal(1, main.Demage);
        Assert.False(spark);
        Until(() => Find("transformer/impulse"), 3000);
        Assert.NotNull(Find("transformer/impulse"));

        // ElectricChildEmpty destroys its object one frame after Shock.
        GameObject empty = Add("electricChild", 5, 5, null, go => go.AddComponent<ElectricChildEmpty>());
        empty.SendMessage("Shock");
        Frames(1);
        Assert.False(empty);
    }

    [Fact]
    public void J21_Machines()
    {
        Start("Level1");
        // Speed 10 and Range (1, 3), with the hook starting at local y -1.
        var crane = Add("dzwig", 3, 6, Level, go =>
        {
            var script = go.AddComponent<dzwigScript>();
            script.kolo1 = Scenes.Make("kolo1", 0, 0, go);
            script.kolo2 = Scenes.Make("kolo2", 1, 0, go);
            script.hak = Scenes.Make("hak", 0, -1, go);
            Scenes.Picture(Scenes.Make("rope", 0, 0.5f, script.hak), "rope");
            Scenes.Picture(Scenes.Make("rope2", 0, 1.5f, script.hak), "rope");
            script.Speed = 10;
            script.Range = new Vector2(1, 3);
        }).GetComponent<dzwigScript>();
        // low starts at 0 and high at -10, so the hook's negative heights replace both. Over 600
        // frames the hook swings between about -3 and -1, matching minus Range's y and x.
        float low = 0, high = -10;
        for (int i = 0; i < 600; i++)
        {
            Frames(1);
            low = System.Math.Min(low, crane.hak.transform.localPosition.y);
            high = System.Math.Max(high, crane.hak.transform.localPosition.y);
        }
        Assert.InRange(low, -3.2f, -2.9f);
        Assert.InRange(high, -1.1f, -0.8f);
        Assert.NotEqual(0, crane.kolo1.transform.eulerAngles.z);
        // With the hook back at -1, after 10 frames the rope 0.5 above it is shown and the rope
        // 1.5 above is hidden.
        crane.hak.transform.localPosition = new Vector3(0, -1, 0);
        Frames(10);
        Assert.True(Get<SpriteRenderer>("rope").enabled);
        Assert.False(Get<SpriteRenderer>("rope2").enabled);

        // The scripted crane has its trigger 5 below its arm, with a 1 by 3 collider.
        var movie = Add("dzwigMovie", -4, 6, Level, go =>
        {
            var script = go.AddComponent<dzwigMovieScript>();
            script.kolo1 = Scenes.Make("kolo1", 0, 0, go);
            script.kolo2 = Scenes.Make("kolo2", 1, 0, go);
            script.hak = Scenes.Make("hak", 0, -1, go);
            script.EndPosition = -3;
            script.Speed = 10;
            Kinematic(Scenes.Make("trigger", 0, -5, Scenes.Make("arm", 0, 0, go)), 1, 3).AddComponent<dzwigMovieTrigger>();
        }).GetComponent<dzwigMovieScript>();
        // The player's speed 2 drops to 0 within two frames. After 130 frames it is 1 with
        // a_change set, and the hook has reached EndPosition near -3.
        main.mainSpeed = 2;
        Frames(2);
        Assert.Equal(0, main.mainSpeed);
        Frames(130);
        Assert.Equal(1, main.mainSpeed);
        Assert.True(main.a_change);
        Assert.InRange(movie.hak.transform.localPosition.y, -3.1f, -3);

        Start("Level1");
        // The jar machine stands on the pig's x, with a stop box at y 3 above it.
        var jar = Add("sloik", -4, 2, Level, go =>
        {
            Scenes.Box(go, 1, 3, true);
            var script = go.AddComponent<sloikMachineScript>();
            script.hand1 = Scenes.Make("hand1", 0, 0, go);
            script.hand2 = Scenes.Make("hand2", 1, 0, go);
            script.head = Scenes.Make("head", 0, 1, go);
            Scenes.Picture(Kinematic(Scenes.Make("stopper", 0, 0, script.hand1), 0.2f, 0.2f));
            Scenes.Picture(Scenes.Make("arm", 0, -1, script.hand2), "arm");
            script.EndPosition = 3;
            script.Speed = 10;
        }).GetComponent<sloikMachineScript>();
        Add("sloikStop", -4, 3, Level, go =>
        {
            Scenes.Box(go, 1, 0.2f, true);
            go.AddComponent<sloikStop>().SloikController = jar.gameObject;
        });
        // Within two frames hand2's arm is hidden and AutoMove starts. It must end within 120
        // frames with the player's speed still 0.
        main.mainSpeed = 2;
        Frames(2);
        Assert.False(Get<SpriteRenderer>("hand2/arm").enabled);
        Assert.True(jar.AutoMove);
        Until(() => !jar.AutoMove, 120);
        Assert.False(jar.AutoMove);
        Assert.Equal(0, main.mainSpeed);

        Start("Level1");
        // The propeller's front part must read 350 degrees after 20 frames. That is a 10 degree
        // turn backwards, since eulerAngles reports 0 to 360.
        var propeller = Add("smiglo", 0, 3, Level, go =>
        {
            var script = go.AddComponent<smigloScript>();
            script.frontSmiglo = Scenes.Make("front", 0, 0, go);
            script.backSmiglo = Scenes.Make("back", 0, 0, go);
        }).GetComponent<smigloScript>();
        Frames(20);
        Assert.Equal(350, propeller.frontSmiglo.transform.eulerAngles.z, 1);

        // The robot stands at x 2 with a blockers wall at x 0. Once its speed has turned negative,
        // within 120 frames, its x must grow over 30 frames.
        var robot = Add("musicRobot", 2, 0.6f, Level, go =>
        {
            Kinematic(go, 1, 1, false);
            var script = go.AddComponent<musicRobotScript>();
            script.frontwheel1 = Scenes.Make("wheel1", 0, 0, go);
            script.frontwheel2 = Scenes.Make("wheel2", 0, 0, go);
        }).GetComponent<musicRobotScript>();
        Scenes.Piece("mr_wall", "blockers", 0, 0.6f, 0.5f, 1, Level);
        Until(() => robot.mRobot_Speed < 0, 120);
        float x = robot.transform.position.x;
        Frames(30);
        Assert.True(robot.transform.position.x > x);
        // Placed 0.3 above RIDER, the robot's speed becomes 1 within two frames.
        robot.transform.position = At("RIDER") + new Vector3(0, 0.3f, 0);
        Frames(2);
        Assert.Equal(1, robot.mRobot_Speed);
    }

    [Fact]
    public void J22_Chasers()
    {
        Start("Level1");
        // The dog's 12 by 3 box reaches the pig from x 0. Its Animator is on the nested CORPSE,
        // and its head carries a separate script.
        var dog = Add("angryDog", 0, 0.5f, Level, go =>
        {
            Scenes.Box(go, 12, 3, true);
            go.AddComponent<AudioSource>();
            go.AddComponent<angryDogMainScript>();
            GameObject corpse = Scenes.Make("CORPSE", 0, 0, Scenes.Make("angryDogRip", 0, 0, go));
            corpse.AddComponent<Animator>();
            Kinematic(Scenes.Make("head", 0, 0, corpse), 0.5f, 0.5f).AddComponent<angryDogHscript>();
        }).GetComponent<angryDogMainScript>();
        // Within 30 frames it runs left with dogRun set, and within 90 more it hits once.
        Frames(30);
        Assert.Equal(-1, dog.RunDirect);
        Assert.True(dog.DogCorpsAnim.GetBool("dogRun"));
        Frames(90);
        Assert.Equal(1, main.Demage);
        // Moved next to the pig, the dog must jump within 120 frames and stop running. A
        // dogBlockers piece 0.2 behind it then turns it to RunDirect 1 within two frames.
        dog.transform.position = new Vector3(-4, 0.2f, 0);
        Until(() => dog.DogCorpsAnim.GetBool("dogJump"), 120);
        Assert.False(dog.Onrun);
        GameObject blocker = Scenes.Piece("dogBlock", "dogBlockers", dog.transform.position.x - 0.2f, 0.5f, 0.2f, 1, Level);
        Frames(2);
        Assert.Equal(1, dog.RunDirect);

        Start("Level1");
        // Run speed 2.5, with the pen held by the hand under pmCorpse.
        var piorkoman = Add("piorkoman", 3, 1, Level, go =>
        {
            Scenes.Box(go, 12, 3, true);
            go.AddComponent<Animator>();
            go.AddComponent<AudioSource>();
            var script = go.AddComponent<piorkomanmovingScript>();
            script.RunSpeed = 2.5f;
            script.pmCorpse = Scenes.Make("pmCorpse", 0, 0, go);
            Kinematic(Scenes.Make("piorko", 0, 0.5f, Scenes.Make("hand", 0, 0, script.pmCorpse)), 0.3f, 0.3f).AddComponent<piorkomanPiorkoScript>();
        }).GetComponent<piorkomanmovingScript>();
        // It starts running within two frames. After its hit RunSpeed is 0, and 61 frames later it
        // is 2.5 again.
        Frames(2);
        Assert.True(piorkoman.runGo);
        Until(() => main.Demage > 0);
        Assert.Equal(1, main.Demage);
        Assert.Equal(0, piorkoman.RunSpeed);
        Frames(61);
        Assert.Equal(2.5f, piorkoman.RunSpeed);
        // A dogBlockers piece at the pen's x sets pmBlocked and turns it to RunDirect 1.
        Scenes.Piece("dogBlock", "dogBlockers", Find("piorko").transform.position.x, 1.5f, 0.2f, 1, Level);
        Frames(2);
        Assert.True(piorkoman.pmBlocked);
        Assert.Equal(1, piorkoman.RunDirect);
    }

    [Fact]
    public void J23_AmbientLife()
    {
        Start("Level1");
        // A pigeon and a gull are placed near the pig, each with a small collider.
        GameObject pigeon = Add("golomb", -3, 0.3f, Level, go =>
        {
            Kinematic(go, 0.5f, 0.5f);
            go.AddComponent<Animator>();
            go.AddComponent<AudioSource>();
            go.AddComponent<golombScript>();
            Scenes.Make("shadow", 0, -0.2f, go);
        });
        GameObject gull = Add("mewa", -4.2f, 2, Level, go =>
        {
            GameObject bird = Scenes.Make("bird", 0, 0, go);
            Kinematic(bird, 0.5f, 0.5f);
            bird.AddComponent<AudioSource>();
            bird.AddComponent<mevaScript>().mevaAnima = bird.AddComponent<Animator>();
        });
        // Both birds take off within two frames, and the pigeon's shadow is destroyed. After 400
        // more frames both birds are gone.
        Frames(2);
        Assert.True(pigeon.GetComponent<golombScript>().flying && Get<mevaScript>("bird").flyAway);
        Assert.Null(Find("golomb/shadow"));
        Frames(400);
        Assert.False(pigeon);
        Assert.False(gull);

        // The statue's Animator and pose icons sit two levels down, under wieslawShadow.
        var statue = Add("wieslaw", 3, 1, Level, go =>
        {
            GameObject statueMain = Scenes.Make("wieslaw-main", 0, 0, Scenes.Make("wieslawShadow", 0, 0, go));
            statueMain.AddComponent<Animator>();
            Scenes.Picture(Scenes.Make("nextPoseIcon", 0, 1, statueMain));
            Scenes.Picture(Scenes.Make("nextPoseNum", 0, 2, statueMain));
            Scenes.Art(go.AddComponent<wieslawScript>());
        }).GetComponent<wieslawScript>();
        SpriteRenderer number = Get<SpriteRenderer>("nextPoseNum");
        // Waits up to 3000 frames for Num3, so the countdown after it is measured from its start:
        // Num2, Num1 and Num0 every 50 frames, then NoPose.
        for (int i = 0; i < 3000 && number.sprite.name != "Num3"; i++) Frames(1);
        Frames(50);
        Assert.Equal("Num2", number.sprite.name);
        Frames(50);
        Assert.Equal("Num1", number.sprite.name);
        Frames(50);
        Assert.Equal("Num0", number.sprite.name);
        Frames(50);
        // GetBool is used as the predicate, so this passes if any of the three pose flags is set.
        Assert.Contains(new[] { "toStay", "toSit", "toCrouch" }, statue.WieslawAnim.GetBool);
        Assert.Equal("NoPose", number.sprite.name);

        Start("Level1");
        GameObject past = Scenes.Make("pastBg", 0, 3);
        Scenes.Picture(past);
        Scenes.Picture(Scenes.Make("nubes", 0, 5)).gameObject.tag = "nubes";
        // A change trigger 8 wide at x -6, with FullPast 4, fading pastBg.
        Add("changeBG", -6, 1, Level, go =>
        {
            Scenes.Box(go, 8, 3, true);
            var change = go.AddComponent<changeBG>();
            change.PastBg = change.PassBgElement = past;
            change.FullPast = 4;
            change.NubesImg = new Sprite { name = "nubes-night" };
        });
        // Two frames in, pastBg's material alpha is 0.5 and the clouds are unchanged. Moved to x
        // -7, the trigger swaps the clouds to nubes-night.
        Frames(2);
        Assert.Equal(0.5f, past.GetComponent<Renderer>().material.color.a, 2);
        Assert.Equal("nubes", Get<SpriteRenderer>("nubes").sprite.name);
        Find("changeBG").transform.position = new Vector3(-7, 1, 0);
        Frames(2);
        Assert.Equal("nubes-night", Get<SpriteRenderer>("nubes").sprite.name);

        // After PutKurz the container holds 5 children. KurzOut on the first prints the kurz sound
        // and leaves 4 after one frame.
        GameObject container = KurzContainer();
        container.GetComponent<kurzController>().PutKurz(new Vector3(0, 0, 0));
        Assert.Equal(5, container.transform.childCount);
        container.transform.Cast<Transform>().First().gameObject.SendMessage("KurzOut");
        Frames(1);
        Assert.True(Said("sound: kurz"));
        Assert.Equal(4, container.transform.childCount);
    }

    [Fact]
    public void J24_BigDogChase()
    {
        // Runs the chase twice, once ending with the rider eaten and once with the dog stopped by
        // end triggers.
        foreach (bool stopped in new[] { false, true })
        {
            Playing();
            KurzContainer();
            Transform bigDog = Prefab("BigDogWrap", go =>
            {
                GameObject root = Scenes.Make("root", 0, 0, go);
                root.AddComponent<Animator>();
                GameObject head = Kinematic(Scenes.Make("bigDog_head", 1, 1, root), 1, 2);
                var script = head.AddComponent<bigDogHead>();
                script.wroahSound = script.auuuSound = head.AddComponent<AudioSource>();
            });
            GameObject box = Scenes.Make("dogBox", -8, 0.5f, Level);
            var opening = Add("dogTrigger", -4, 1, Level, go =>
            {
                Scenes.Box(go, 1, 3, true);
                var script = go.AddComponent<wholetsDogOut>();
                script.BoxWithDog = box;
                script.BigDog = bigDog;
                script.runPanel = Scenes.Make("runPanel", 0, -5, go);
            });
            // A blockers crate at -6, which the dog must destroy.
            Scenes.Piece("crate", "blockers", -6, 0.5f, 0.5f, 1, Level);
            if (stopped)
            {
                Scenes.Box(Scenes.Make("BigDogEndtrigger", -5.5f, 0.5f, Level), 0.3f, 1, true);
                Add("DogEndTrigger", 4, 1, Level, go => Scenes.Box(go, 1, 3, true).gameObject.AddComponent<BigDogEnd>());
            }
            // After 125 frames control is taken and the box is gone. After 40 more frames the dog
            // exists as BigDog, control returns and at least 10 kurz have been spread.
            Frames(125);
            Assert.True(main.NoAction);
            Assert.Null(Find("dogBox"));
            Frames(40);
            Assert.NotNull(Find("BigDog/bigDog_head"));
            Assert.False(main.NoAction);
            Assert.True(Find("kurzContainer").transform.childCount >= 10);
            Until(() => !Find("crate"));
            Assert.Null(Find("crate"));
            // Waits for the first outcome: the rider gone, or the end flag on BigDog.
            Until(() => !Find("RIDER") || Get<Animator>("BigDog").GetBool("end"));
            // Without end triggers the rider is eaten, the dead comment is set and shown 80 frames
            // later, and continue skips the checks for the stopped pass.
            if (!stopped)
            {
                Assert.Null(Find("RIDER"));
                Assert.Equal("Sleeper was eaten", main.DeadComment);
                Frames(80);
                Assert.True(Shows("Sleeper was eaten"));
                continue;
            }
            Assert.NotNull(Find("RIDER"));
            Assert.True(Get<Animator>("BigDog").GetBool("end"));
            // Both speeds are raised to 8. Within 200 frames control is taken again, and after 600
            // more DogEndTrigger is gone, control is back and the time scale is 1.
            main.mainSpeed = main.finalSpeed = 8;
            Frames(200);
            Assert.True(main.NoAction);
            Frames(600);
            Assert.Null(Find("DogEndTrigger"));
            Assert.False(main.NoAction);
            Assert.Equal(1, Time.timeScale);
        }
    }
}
