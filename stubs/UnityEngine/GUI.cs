// A plain stand-in for the Unity engine, which these machines lack: the GUI records what a frame
// draws, art and sound are blank placeholders, animations and particles keep only their state.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class GUI
    {
        // What OnGUI drew in the last frame: a label's text, a texture's name with its alpha.
        public static readonly List<string> drawn = new();
        public static Color color = Color.white;
        public static GUISkin skin;
        public static int depth;

        public static void Label(Rect position, string text) => drawn.Add(text);
        public static void DrawTexture(Rect position, Texture2D image) => drawn.Add($"{image.name} alpha {color.a:0.00}");
    }

    public class GUISkin : Object { }

    public class Texture2D : Object { }

    public class AudioSource : Component { }

    public static class Debug
    {
        public static void DrawLine(Vector3 start, Vector3 end) { }
    }

    // Every clip lasts the same length.
    public class Animation : Component
    {
        public float length = 1;
        public string clip;
        float endTime;

        public bool isPlaying => Time.time < endTime;

        public void Play(string animation)
        {
            clip = animation;
            endTime = Time.time + length;
        }

        public void CrossFade(string animation) => Play(animation);
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }
}
