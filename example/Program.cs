// The example host: builds the scenes in code, loads the first scene and plays the game from touches typed on its input,
// printing after each line what the screen shows.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// An optional first argument such as 640x360 sets the screen size in pixels; one without an x
    /// or with a non-number throws. The frame run after loading gives the scripts their Start
    /// before the first screen, and each later line is replayed as touches until input ends.
    /// </summary>
    public static void Main(string[] args)
    {
        if (args.Length > 0)
        {
            string[] size = args[0].Split('x');
            Screen.width = int.Parse(size[0]);
            Screen.height = int.Parse(size[1]);
        }
        Scenes.Register();
        Engine.Load("delay");
        Engine.Frame();
        Show();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Console.WriteLine("> " + line);
            if (Touches.Play(line)) Show();
            else Console.WriteLine("cannot read: " + line);
        }
    }

    static void Show()
    {
        // Only what the last frame's repaint drew is listed, and newlines are escaped so each item
        // keeps to one output line.
        foreach (var (kind, rect, content) in GUI.drawn)
            Console.WriteLine($"  {kind} {rect} {content.Replace("\n", "\\n")}");
        Camera camera = Camera.main;
        if (!camera) return;
        foreach (Component shown in UnityEngine.Object.FindObjectsOfType<SpriteRenderer>().Where(r => r.enabled).Cast<Component>().Concat(UnityEngine.Object.FindObjectsOfType<TextMesh>()))
        {
            Vector3 at = camera.WorldToScreenPoint(shown.transform.position);
            // Objects off screen are skipped. On the default 800 by 480 screen, a camera of size 5
            // at the origin maps a unit to 48 pixels, so x -9 lands at 400 - 432 = -32.
            if (at.x < 0 || at.x > Screen.width || at.y < 0 || at.y > Screen.height) continue;
            string what = shown is SpriteRenderer sprite ? $"sprite {(sprite.sprite ? sprite.sprite.name : "none")} {sprite.color}" : $"text \"{((TextMesh)shown).text}\"";
            Console.WriteLine($"  {shown.name} at ({at.x:0},{at.y:0}) {what}");
        }
    }
}

// Touches as typed on the host's input, in pixels from the bottom left; N in frames.
public static class Touches
{
    public static bool Play(string line)
    {
        string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        float[] n = word.Skip(1).Select(w => float.TryParse(w, out float v) ? v : float.NaN).ToArray();
        // A word after the first that is not a number, or an empty line, makes the whole line
        // unreadable.
        if (n.Any(float.IsNaN) || word.Length == 0) return false;
        switch (word[0])
        {
            case "tap" when n.Length == 2: Press(n[0], n[1], 1); break;
            // The frame count is truncated. hold with 0 frames presses and releases before any
            // frame runs, so from a released pointer the game never sees it.
            case "hold" when n.Length == 3: Press(n[0], n[1], (int)n[2]); break;
            case "wait" when n.Length == 1: Frames((int)n[0]); break;
            case "swipe" when n.Length == 5:
                for (int i = 0; i <= (int)n[4]; i++)
                {
                    // A swipe over N frames touches N + 1 points. With N = 2 from (0, 0) to (100,
                    // 0) it holds at x 0, 50 and 100, then releases at 100; with N = 0 it goes
                    // straight to the end point.
                    float t = n[4] > 0 ? i / n[4] : 1;
                    Input.Pointer(n[0] + (n[2] - n[0]) * t, n[1] + (n[3] - n[1]) * t, true);
                    Engine.Frame();
                }
                Release();
                break;
            default: return false;
        }
        return true;
    }

    static void Press(float x, float y, int frames)
    {
        Input.Pointer(x, y, true);
        Frames(frames);
        Release();
    }

    static void Release()
    {
        Input.Pointer(Input.mousePosition.x, Input.mousePosition.y, false);
        Engine.Frame();
    }

    public static void Frames(int count)
    {
        for (int i = 0; i < count; i++) Engine.Frame();
    }
}
