// Stand-in for the Unity engine: prefs, application, audio, animation, cameras and renderers.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web;

namespace UnityEngine
{
    // Kept in memory for the run.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();
        public static int GetInt(string key, int defaultValue) => values.TryGetValue(key, out int value) ? value : defaultValue;
        public static void SetInt(string key, int value) => values[key] = value;
        public static void DeleteAll() => values.Clear();
    }

    public enum SystemLanguage
    {
        English,
        French
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; }
        public static string openedURL { get; internal set; }

        public static SystemLanguage systemLanguage => CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "fr" ? SystemLanguage.French : SystemLanguage.English;

        // Scenes are not written: the name is kept and the current scene's objects go.
        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
            Engine.ClearScene();
        }

        public static void OpenURL(string url)
        {
            openedURL = url;
            Console.WriteLine("OpenURL " + url);
        }
    }

    public class WWW
    {
        public static string EscapeURL(string s) => HttpUtility.UrlEncode(s);
    }

    public static class Handheld
    {
        public static int vibrations { get; internal set; }

        public static void Vibrate()
        {
            vibrations++;
            Console.WriteLine("Vibrate");
        }
    }

    public sealed class AudioClip : Object
    {
        internal float[] data;
        internal int channels;
        internal int frequency;

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, data = new float[lengthSamples * channels], channels = channels, frequency = frequency };
        }

        public bool SetData(float[] data, int offsetSamples)
        {
            Array.Copy(data, 0, this.data, offsetSamples * channels, Math.Min(data.Length, this.data.Length - offsetSamples * channels));
            return true;
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public List<AudioClip> oneShots { get; private set; } = new List<AudioClip>();
        double startedAt = -1;

        // Plays in real time, whatever the time scale.
        public void Play() => startedAt = Time.realTime;
        public void PlayOneShot(AudioClip clip, float volumeScale) => oneShots.Add(clip);
        public bool isPlaying => clip != null && startedAt >= 0 && Position < clip.data.Length / clip.channels;
        internal int Position => (int)((Time.realTime - startedAt) * clip.frequency);

        internal override void Fresh() => oneShots = new List<AudioClip>();
    }

    public static class AudioListener
    {
        // The latest samples of every playing source, times its volume.
        public static void GetOutputData(float[] samples, int channel)
        {
            Array.Clear(samples);
            foreach (AudioSource source in Engine.All<AudioSource>().Where(s => s.enabled && s.isPlaying))
            {
                int end = source.Position;
                for (int i = 0; i < samples.Length; i++)
                {
                    int at = end - samples.Length + i;
                    if (at >= 0) samples[i] += source.clip.data[at * source.clip.channels + channel] * source.volume;
                }
            }
        }
    }

    public class Animation : Behaviour
    {
        List<string> played = new List<string>();
        public void Play(string animation) => played.Add(animation);
        public bool IsPlaying(string animation) => played.Contains(animation);
        internal override void Fresh() => played = new List<string>();
    }

    public class Camera : Behaviour
    {
        public Color backgroundColor;
        public static Camera main => Engine.All<Camera>().FirstOrDefault(c => c.enabled && c.CompareTag("MainCamera"));
    }

    public class Renderer : Component
    {
        public Bounds bounds { get; set; }
    }

    public class SpriteRenderer : Renderer
    {
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Light : Behaviour
    {
        public float intensity = 1f;
    }

    public class ParticleSystem : Component
    {
        public bool enableEmission { get; set; } = true;
    }

    public class Material : Object
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        public void SetFloat(string name, float value) => floats[name] = value;
        public float GetFloat(string name) => floats.TryGetValue(name, out float value) ? value : 0f;
    }

    public static class RenderSettings
    {
        public static Material skybox { get; set; }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }
}
