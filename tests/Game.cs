// Shared helpers: start a scene of the example host afresh and drive it as a player would.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Game
{
    /// <summary>
    /// Captured on the first Reset only, so every later test gets back the values the game had
    /// before any test ran.
    /// </summary>
    static Dictionary<FieldInfo, object> initial;
    public static StringWriter Output;

    // The game's static state as a fresh start has it, no saved prefs, the screen at the given size.
    public static void Reset(int width = 800, int height = 480)
    {
        IEnumerable<FieldInfo> statics = typeof(main).Assembly.GetTypes()
            .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            .Where(f => !f.IsLiteral && !f.IsInitOnly);
        initial ??= statics.ToDictionary(f => f, f => f.GetValue(null));
        foreach (var field in initial) field.Key.SetValue(null, field.Value);
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        Screen.width = width;
        Screen.height = height;
        Advertisement.isInitialized = Advertisement.ready = true;
        // A fixed seed makes random choices repeat from run to run.
        UnityEngine.Random.InitState(1);
        Input.Pointer(0, 0, false);
        // A new writer on each reset, so Said sees only lines from the current start.
        Engine.Out = Output = new StringWriter();
        Scenes.Register();
    }

    // The scene loaded and its first frame run.
    public static void Load(string scene)
    {
        Engine.Load(scene);
        Engine.Frame();
    }

    public static void Start(string scene)
    {
        Reset();
        Load(scene);
    }

    // A level after its PLAY.
    public static void Playing(string level = "Level1")
    {
        Start(level);
        TapGui("PLAY");
    }

    // An object made inactive, wired by the test, then made active: it wakes as the editor's objects do.
    public static GameObject Add(string name, float x, float y, GameObject parent, Action<GameObject> wire)
    {
        GameObject go = Scenes.Make(name, x, y, parent);
        go.active = false;
        wire(go);
        go.active = true;
        return go;
    }

    public static bool Said(string line) => Output.ToString().Contains(line);

    public static void Play(params string[] lines)
    {
        foreach (string line in lines) Assert.True(Touches.Play(line), line);
    }

    public static void Frames(int count) => Touches.Frames(count);

    // Frames until the condition holds, for at most the given number.
    public static void Until(Func<bool> done, int frames = 600)
    {
        // Stops once the condition holds and never fails by itself, so callers assert afterwards.
        for (int i = 0; i < frames && !done(); i++) Frames(1);
    }

    // The GUI element whose text holds the given words, a button before a box.
    public static (string kind, Rect rect, string content) Drawn(string text) =>
        GUI.drawn.Where(d => d.content.Contains(text)).OrderBy(d => d.kind == "box").FirstOrDefault();
    public static bool Shows(string text) => GUI.drawn.Any(d => d.content.Contains(text));

    // A tap in the middle of the GUI element whose text holds the given words, and frames to let what follows run.
    public static void TapGui(string text, int frames = 1)
    {
        Rect r = Drawn(text).rect;
        // Checked first so a missing element fails with its text instead of a tap at the corner.
        Assert.True(Shows(text), text);
        // GUI rects count y from the top and taps from the bottom: with height 480, a button at y
        // 100 and height 40 is tapped at y 360.
        Play($"tap {r.x + r.width / 2} {Screen.height - r.y - r.height / 2}");
        Frames(frames);
    }

    public static GameObject Find(string name) => GameObject.Find(name);
    public static GameObject Level => GameObject.Find("LEVEL");
    public static void ScrollTo(float x) => Level.transform.position = new Vector3(x, 0, 0);
    public static T Get<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();
    public static Vector3 At(string name) => GameObject.Find(name).transform.position;
}
