// The example's scenes, built in code as the editor would have laid them out: blank placeholder art,
// objects named as the scripts look them up, fields set as the editor would set them.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
    public static readonly string[] SoundClips = { "menu-chrump", "jump", "crouch", "throw", "riderHit", "porkHit", "smalldestruction" };

    /// <summary>
    /// Engine.Load runs a builder with Awake held back and wakes the built objects afterwards, so
    /// fields set after AddComponent are in place before Awake. Registering a name again keeps the
    /// later builder.
    /// </summary>
    public static void Register()
    {
        Engine.Register("delay", Delay);
        Engine.Register("index", Index);
        // Each foreach pass has its own level variable, so the three lambdas build three different
        // levels.
        foreach (string level in new[] { "Level1", "Level2", "Level3" }) Engine.Register(level, () => Level(level));
        Engine.Register("tutorial", Tutorial);
        Engine.Register("ads", () => Make("ads").AddComponent<Ads>());
    }

    /// <summary>
    /// The parent is attached before the position is set, so x, y and z are offsets from it. z also
    /// decides presses, which Engine.Touch gives to the lowest z under the pointer.
    /// </summary>
    public static GameObject Make(string name, float x = 0, float y = 0, GameObject parent = null, float z = 0)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.parent = parent.transform;
        go.transform.localPosition = new Vector3(x, y, z);
        return go;
    }

    public static SpriteRenderer Picture(GameObject go, string sprite = null)
    {
        var renderer = go.AddComponent<SpriteRenderer>();
        renderer.sprite = new Sprite { name = sprite ?? go.name };
        return renderer;
    }

    public static BoxCollider2D Box(GameObject go, float width, float height, bool trigger = false)
    {
        var box = go.AddComponent<BoxCollider2D>();
        box.size = new Vector2(width, height);
        box.isTrigger = trigger;
        return box;
    }

    // Missing art: every unset texture, sprite, clip or skin field gets a blank placeholder named after the field.
    public static T Art<T>(T component) where T : Component
    {
        // GetFields without flags sees only public fields of the component's actual type, and only
        // those still null. A field must be declared exactly as Texture, Sprite, AudioClip or
        // GUISkin to be filled, and fields set after Art returns, such as menu_full or JumpHigh,
        // are untouched by it.
        foreach (FieldInfo field in component.GetType().GetFields().Where(f => f.GetValue(component) == null))
        {
            if (field.FieldType == typeof(Texture)) field.SetValue(component, new Texture { name = field.Name });
            if (field.FieldType == typeof(Sprite)) field.SetValue(component, new Sprite { name = field.Name });
            if (field.FieldType == typeof(AudioClip)) field.SetValue(component, new AudioClip { name = field.Name });
            if (field.FieldType == typeof(GUISkin)) field.SetValue(component, new GUISkin { name = field.Name });
        }
        return component;
    }

    public static AudioSource Audio(GameObject go, string clip)
    {
        var source = go.AddComponent<AudioSource>();
        source.clip = new AudioClip { name = clip };
        return source;
    }

    /// <summary>
    /// Camera.main finds this camera by its tag, and orthographicSize is half the visible height in
    /// world units.
    /// </summary>
    public static Camera MainCamera(float y, float size)
    {
        GameObject go = Make("Main Camera", 0, y, null, -10);
        go.tag = "MainCamera";
        var camera = go.AddComponent<Camera>();
        camera.orthographicSize = size;
        return camera;
    }

    static Transform FullBlack()
    {
        GameObject full = Make("fullBlack");
        Picture(full).color = new Color(0, 0, 0, 0.8f);
        return Engine.Prefab(full);
    }

    /// <summary>
    /// The clip sources share one object, in SoundClips order. Each music track is its own root
    /// object, reached through a field of the sound script, and only the slow one plays on awake.
    /// </summary>
    static void Sound()
    {
        GameObject go = Make("sound");
        foreach (string clip in SoundClips) Audio(go, clip);
        var music = go.AddComponent<sound>();
        AudioSource slow = Audio(music.SlowMusicObj = Make("slowMusic"), "music-slow");
        slow.loop = slow.playOnAwake = true;
        Audio(music.FastMusicObj = Make("fastMusic"), "music-fast").loop = true;
        Audio(music.endMusicObj = Make("endMusic"), "music-end");
    }

    // The game's first scene: a picture for DelayTime, then the menu.
    static void Delay()
    {
        MainCamera(0, 5);
        Picture(Make("splash"));
        Make("delay").AddComponent<delayScript>().nextLevelName = "index";
    }

    static void Index()
    {
        Camera camera = MainCamera(0, 5);
        // At Prefab the window and its two buttons leave the scene together and survive only as
        // the template handed to each level button.
        GameObject box = Make("LevelBox");
        Picture(box, "level-window");
        Make("LevelNum", -1, 1.5f, box).AddComponent<TextMesh>();
        Make("LevelTime", 0, 0.5f, box).AddComponent<TextMesh>();
        GameObject play = Make("LevelPlayBtn", 0, -1, box, -2);
        Box(play, 3, 1);
        play.AddComponent<TextMesh>().text = "PLAY";
        var playScript = play.AddComponent<levelBoxScript>();
        playScript.btnType = "play";
        playScript.TextMeshBox = play;
        GameObject close = Make("LevelCloseBtn", 3, 2, box, -2);
        Picture(close, "close");
        Box(close, 0.8f, 0.8f);
        close.AddComponent<levelBoxScript>().btnType = "close";
        Transform levelBox = Engine.Prefab(box);

        GameObject mapa = Make("totalMapa");
        // Shifted 15 to the right, the map's box covers x 0 to 30 and y -3 to 3. A press at (3, 0)
        // meets both it and level1, and level1 at z -1 wins.
        Box(mapa, 30, 6).offset = new Vector2(15, 0);
        // Index 0 stays empty so that each button sits at its level number; buttons[1] later
        // becomes StartLevel.
        var buttons = new levelBtnScript[4];
        for (int n = 1; n <= 3; n++)
        {
            GameObject level = Make("level" + n, 5 * n - 2, 0, mapa, -1);
            Picture(level, "level-point").color = new Color(0.3f, 0.3f, 0.3f);
            Box(level, 1.5f, 1.5f);
            var button = buttons[n] = level.AddComponent<levelBtnScript>();
            button.BtnName = n;
            button.SaveVarName = "Level" + n + "Save";
            button.LevelName = "Level" + n;
            // Level n lists n + 1, so 1 leads to 2, 2 leads to 3, and 3 leads nowhere.
            button.ConectionList = n < 3 ? new[] { n + 1 } : new int[0];
            button.ActiveTexture = new Sprite { name = "level-passed" };
            button.WorldColor = new Color(1, 0.8f, 0.4f);
            button.LevelBox = levelBox;
            button.Padre = camera.gameObject;
        }
        Picture(Make("game-title", 0, 3));
        string[] menu = { "continue", "tutorial", "newGame", "options", "exit" };
        for (int i = 0; i < menu.Length; i++)
        {
            // The items sit 3.2 apart from x -6.4 to 6.4 at y -4. At size 5 on an 800 by 480
            // screen a unit is 48 pixels, so exit lands near (707, 48).
            GameObject item = Make(menu[i], 3.2f * i - 6.4f, -4, null, -1);
            Picture(item);
            Box(item, 3, 1);
            item.AddComponent<tutorialBtn>().BtnType = menu[i];
        }
        GameObject controller = Make("totalController");
        var total = controller.AddComponent<total>();
        total.StartLevel = buttons[1].gameObject;
        total.totalMapa = mapa;
        // Art fills the menu script's missing art; menu_full is a Transform, which Art leaves
        // alone, and it gets the black template here.
        Art(controller.AddComponent<MenuCotrol>()).menu_full = FullBlack();
        controller.AddComponent<menuCamScript>().MenuCam = camera;
        Sound();
    }

    public static GameObject Pork(float x, float y)
    {
        GameObject pork = Make("PORK", x, y);
        Picture(pork, "pork");
        pork.AddComponent<Rigidbody2D>();
        Box(pork, 2, 1);
        pork.AddComponent<Animator>();
        pork.AddComponent<AudioSource>();
        Art(pork.AddComponent<player>()).JumpHigh = 3;
        GameObject rider = Make("RIDER", -0.2f, 1, pork);
        Picture(rider, "rider");
        rider.AddComponent<Rigidbody2D>().isKinematic = true;
        Box(rider, 0.6f, 1, true);
        rider.AddComponent<Animator>();
        rider.AddComponent<rider>().r_JumpHigh = 1.5f;
        return pork;
    }

    static Transform Controllers()
    {
        GameObject controllers = Make("btnControllers");
        // The three round trigger buttons stack 2.35 apart below the group's origin. btn_throw
        // reports the action throw, and the others report their own names.
        foreach (var (name, y) in new[] { ("btn_throw", -1.4f), ("jump", -3.75f), ("crouch", -6.1f) })
        {
            GameObject button = Make(name, 0, y, controllers);
            Picture(button);
            var circle = button.AddComponent<CircleCollider2D>();
            circle.radius = 0.6f;
            circle.isTrigger = true;
            button.AddComponent<CtrBtnScript>().ActionType = name == "btn_throw" ? "throw" : name;
        }
        return Engine.Prefab(controllers);
    }

    static Transform DamageBlast()
    {
        GameObject blast = Make("damageBlast");
        var script = blast.AddComponent<damageBlast>();
        Picture(script.demBlastTL = Make("demBlastTL", 0, 0, blast), "blast-corner");
        Picture(script.demBlastBR = Make("demBlastBR", 0, 0, blast), "blast-corner");
        Picture(script.demBlastTR = Make("demBlastTR", 0, 0, blast), "blast-corner");
        return Engine.Prefab(blast);
    }

    public static GameObject Ground(string name, float from, float to, GameObject level)
    {
        // Centred between from and to, 1 high at y -0.5, the ground's top is at y 0. A ground from
        // -10 to 22 gives a 32-wide piece centred at x 6.
        GameObject ground = Make(name, (from + to) / 2, -0.5f, level);
        ground.tag = "ground";
        Picture(ground, "ground");
        Box(ground, to - from, 1);
        ground.AddComponent<groundScript>();
        return ground;
    }

    public static GameObject Piece(string name, string tag, float x, float y, float width, float height, GameObject level)
    {
        GameObject piece = Make(name, x, y, level);
        piece.tag = tag;
        Picture(piece);
        Box(piece, width, height);
        return piece;
    }

    static void Level(string name)
    {
        // At size 4.5 on a 480-pixel-high screen, a unit is about 53.3 pixels, and the view
        // centred at y 2.5 spans y -2 to 7.
        Camera camera = MainCamera(2.5f, 4.5f);
        camera.gameObject.AddComponent<cameraScript>();
        GameObject game = Make("GameController");
        var main = game.AddComponent<main>();
        main.SelectCam = camera;
        main.prefab_btnControllers = Controllers();
        GameObject speedButton = Make("SpeedBtn");
        Picture(speedButton, "speed-buttons");
        Box(speedButton, 3, 1, true);
        main.prefab_SpeedBtn = Engine.Prefab(speedButton);
        // This first pig, built at the origin, leaves the scene at once as the template held in
        // PrefPork; the pig in play is the one built at (-4, 0.5).
        main.PrefPork = Engine.Prefab(Pork(0, 0));
        main.DemageShow = DamageBlast();
        game.AddComponent<actionScript>();
        var gui = Art(game.AddComponent<GUITest_script>());
        gui.SaveName = name + "Save";
        gui.LevelFullName = name == "tutorial" ? "TUTORIAL" : "auto";
        // Level2 gives 2. The name tutorial contains no Level, so it stays tutorial, fails to
        // parse and gives 0.
        gui.LevelNumber = int.TryParse(name.Replace("Level", ""), out int number) ? number : 0;
        gui.menu_full = FullBlack();
        Sound();

        Pork(-4, 0.5f);
        GameObject shadowObject = Make("shadow", -4, 0);
        Picture(shadowObject).color = new Color(0, 0, 0, 0.3f);
        shadowObject.AddComponent<shadow>();
        GameObject level = Make("LEVEL");
        Ground("ground", -10, 22, level);
        Ground("ground", 25, 60, level);
        Box(Make("checkpoint", 0, 1, level), 0.5f, 3, true).gameObject.AddComponent<checkpoint>();
        // The wall stands on the ground from y 0 to 1.4 across x 7.75 to 8.25. Its top strip fills
        // y 1.4 to 1.5 across x 7.85 to 8.15.
        Piece("wall", "PorkBlockers", 8, 0.7f, 0.5f, 1.4f, level);
        // The wall's pig-only top, narrower than the wall, so that a pig stopped at the wall's side does not touch it.
        Piece("wallTop", "onlyPorkGround", 8, 1.45f, 0.3f, 0.1f, level);
        Piece("beam", "blockers", 15, 2.2f, 0.6f, 1, level);
        // This 200-wide box spans x -80 to 120 with its top at y -4.5, under both grounds and the
        // gap from x 22 to 25 between them.
        Box(Make("total_fondo", 20, -5, level), 200, 1);
        if (name != "tutorial")
        {
            GameObject bed = Make("bed", 35, 1.5f, level);
            Picture(bed, "bed-empty");
            Box(bed, 2, 2, true);
            bed.AddComponent<bedrecive>().EndSprite = new Sprite { name = "bed-sleeping" };
        }

        GameObject background = Make("bgHolder");
        for (int layer = 1; layer <= 2; layer++)
        {
            GameObject bg = Make("background" + layer, 5, 2, background, 20 + layer);
            Picture(bg);
            bg.AddComponent<backmovment>().bgFactor = 2 * layer;
        }
        GameObject speedBox = Make("speedBox", 0, 0, camera.gameObject);
        Box(speedBox, 4, 1, true);
        GameObject indicator = Make("speedIndicator", 0, 0, speedBox);
        Picture(indicator, "speed");
        Art(indicator.AddComponent<SpeedSprite>());
    }

    static void Tutorial()
    {
        // LEVEL is found by name after Level returns, which works because it stays in the scene
        // rather than becoming a prefab.
        Level("tutorial");
        GameObject level = GameObject.Find("LEVEL");
        string[] kinds = { "speed", "back", "jump", "crouch", "throw", "options", "final" };
        for (int i = 0; i < kinds.Length; i++)
        {
            string kind = kinds[i];
            // The name capitalises the kind, so back gives info_Back. The hints stand 6 apart,
            // from x 2 to 38 at y 3.
            GameObject info = Make("info_" + char.ToUpper(kind[0]) + kind.Substring(1), 6 * i + 2, 3, level);
            Picture(info, "hint-" + kind);
            var hint = info.AddComponent<tutinfo>();
            hint.AnimType = kind;
            Picture(hint.Palec = Make("finger", 0, -1, info), "finger");
            Picture(hint.PulseImg = Make("pulse", 0, -1, info), "pulse").gameObject.AddComponent<pulseAnimation>();
            Box(Make("trigger", 0, -2, info), 2, 4, true).gameObject.AddComponent<tutitrigger>();
            // Only the options hint gets a collider of its own, 2 by 1, so a press on it can reach
            // its scripts.
            if (kind == "options") Box(info, 2, 1);
            // The hook hangs from the finger over the rider of a pig that this hint's trigger has stopped.
            if (kind == "final") Box(Make("gancho", -2.2f, 1, hint.Palec), 1, 1, true).gameObject.AddComponent<tutgancho>();
        }
    }
}
