// Stand-in for the Unity engine: animation, sound, sprites and saved settings, kept as state that can be read back.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Component
    {
        readonly HashSet<string> triggers = new HashSet<string>();

        public void SetTrigger(string name) => triggers.Add(name);

        public bool GetBool(string name) => triggers.Contains(name);
    }

    public class CanvasGroup : Component
    {
        public float alpha = 1;
    }

    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;

        public void Stop() => isPlaying = false;
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    // Kept for the run of the player, not on disk.
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public static bool HasKey(string key) => floats.ContainsKey(key);

        public static float GetFloat(string key) => floats.GetValueOrDefault(key);

        public static void SetFloat(string key, float value) => floats[key] = value;
    }

    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }
}
