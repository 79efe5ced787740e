// Stand-ins for Unity's rendering, sound, animation, camera and immediate-mode GUI. Nothing is drawn or heard:
// each keeps its state for the host to show, sounds are printed by clip name, and GUI keeps what was drawn.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    // Blank placeholders for art, known by name only.
    public class Texture : Object { }
    public class Sprite : Object { }
    public class AudioClip : Object { }
    public class GUISkin : Object { }
    public class Material : Object { public Color color = Color.white; }

    public class Renderer : Component
    {
        public bool enabled = true;
        [System.NonSerialized] Material ownMaterial;
        public Material material => ownMaterial ??= new Material { name = name };
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class TextMesh : Component
    {
        public string text;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public bool mute, loop, playOnAwake;
        [System.NonSerialized] internal bool awoken;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            if (!mute && clip) Engine.Say("sound: " + clip.name);
        }

        public void Stop() => isPlaying = false;
    }

    public class Animator : Behaviour
    {
        [System.NonSerialized] readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        [System.NonSerialized] public string state;
        public void SetTrigger(string name) => parameters[name] = true;
        public void ResetTrigger(string name) => parameters[name] = false;
        public void SetBool(string name, bool value) => parameters[name] = value;
        public void SetInteger(string name, int value) => parameters[name] = value;
        public bool GetBool(string name) => parameters.TryGetValue(name, out object value) && (bool)value;
        public int GetInteger(string name) => parameters.TryGetValue(name, out object value) ? (int)value : 0;
        public void CrossFade(string stateName, float transitionDuration) => state = stateName;
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        public float aspect => Screen.width / (float)Screen.height;
        public static Camera main =>
            Engine.scene.Where(go => go.activeInHierarchy && go.tag == "MainCamera").Select(go => go.GetComponent<Camera>()).FirstOrDefault(c => c);

        // Where a world point stands on the screen, in pixels from the bottom left.
        public Vector3 WorldToScreenPoint(Vector3 point)
        {
            float pixels = Screen.height / (2 * orthographicSize);
            Vector3 eye = transform.position;
            return new Vector3(Screen.width / 2f + (point.x - eye.x) * pixels, Screen.height / 2f + (point.y - eye.y) * pixels, point.z - eye.z);
        }
    }

    public static class GUI
    {
        public static GUISkin skin;
        // What the last frame drew: the kind, the rect and the text or texture name.
        public static readonly List<(string kind, Rect rect, string content)> drawn = new List<(string, Rect, string)>();
        internal static bool taken;
        internal static bool repaint; // OnGUI is called for a touch's event first, then to repaint: only the repaint draws
        internal static Vector2? pressedAt; // where the press that a button's release ends began

        internal static Vector2 Pointer => new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);

        static void Draw(string kind, Rect rect, string content)
        {
            if (repaint) drawn.Add((kind, rect, content));
        }

        public static void Box(Rect position, string text) => Draw("box", position, text);
        public static void Box(Rect position, Texture image) => Draw("box", position, image ? image.name : "");

        public static bool Button(Rect position, string text)
        {
            Draw("button", position, text);
            if (repaint || taken || !Input.GetMouseButtonUp(0) || !position.Contains(Pointer) || !(pressedAt is Vector2 at && position.Contains(at))) return false;
            return taken = true;
        }

        public static bool Button(Rect position, Texture image) => Button(position, image ? image.name : "");

        public static bool RepeatButton(Rect position, string text)
        {
            Draw("repeat", position, text);
            return repaint && Input.GetMouseButton(0) && position.Contains(Pointer);
        }
    }
}
