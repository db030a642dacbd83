// Stand-in for what Unity shows and plays (UnityEngine): materials, animators, audio, lights, renderers, the ambient
// light and quitting. Each prints, through the host, what the player would see or hear change.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public Material(string name) { this.name = name; }
        public void SetFloat(string property, float value) { Set(property, value, Host.Round(value)); }
        public void SetColor(string property, Color value) { Set(property, value, value.ToString()); }
        public float GetFloat(string property) => values.TryGetValue(property, out var v) ? (float)v : 0f;
        public Color GetColor(string property) => values.TryGetValue(property, out var v) ? (Color)v : default;
        void Set(string property, object value, string shown)
        {
            values[property] = value;
            Host.Show(this, property, $"material {name} {property} {shown}");
        }
    }

    public class Animator : Behaviour
    {
        string state = "";
        public void SetBool(string parameter, bool value) { Host.Show(this, parameter, $"{name} animation {parameter} {(value ? "true" : "false")}"); }
        /// <summary>
        /// SetTrigger only prints and stores nothing, so it never changes the state that
        /// GetCurrentAnimatorStateInfo reports.
        /// </summary>
        public void SetTrigger(string parameter) { Host.Say($"{name} animation {parameter}"); }
        // The host's animation system: the state the animation has reached.
        public void Play(string stateName) { state = stateName; }
        /// <summary>
        /// layerIndex is ignored: any layer reports the state last given to Play, while Unity keeps
        /// a state per layer.
        /// </summary>
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo(state);
    }

    public struct AnimatorStateInfo
    {
        readonly string state;
        internal AnimatorStateInfo(string state) { this.state = state; }
        public bool IsName(string name) => state == name;
    }

    public class AudioClip : Object
    {
        public float length;
        // A clip without a length loops until it is stopped.
        public AudioClip(string name, float length) { this.name = name; this.length = length; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        AudioClip playing;
        bool paused;
        float end;

        public bool isPlaying => playing != null && !paused && Time.time < end;
        public void Play() { Begin(clip); }
        /// <summary>
        /// PlayOneShot here replaces whatever the source is playing, unlike Unity, where a one-shot
        /// plays over the current clip without stopping it.
        /// </summary>
        public void PlayOneShot(AudioClip sound) { Begin(sound); }

        void Begin(AudioClip sound)
        {
            if (playing != null && !paused && Time.time >= end) Host.Forget(this, "sound");
            playing = sound; paused = false;
            end = sound == null || sound.length <= 0 ? float.MaxValue : Time.time + sound.length;
            Show("plays");
        }
        public void Stop() { if (isPlaying || paused) Show("stops"); playing = null; paused = false; }
        public void Pause() { if (isPlaying) { paused = true; end -= Time.time; Show("pauses"); } }
        public void UnPause() { if (paused) { paused = false; end += Time.time; Show("plays"); } }
        void Show(string state) { Host.Show(this, "sound", $"sound {playing?.name ?? name} {state}"); }
    }

    public class Light : Behaviour
    {
        internal override void Enabled() { Host.Show(this, "on", $"light {name} {(enabled ? "on" : "off")}"); }
    }

    public class MeshRenderer : Behaviour
    {
        internal override void Enabled() { Host.Show(this, "on", $"{name} mesh {(enabled ? "shown" : "hidden")}"); }
    }

    public static class RenderSettings
    {
        static Color ambient;
        public static Color ambientLight { get => ambient; set { ambient = value; Host.Show(typeof(RenderSettings), "", "ambient light " + value); } }
    }

    public static class Application
    {
        public static event Action quitting;
        public static void Quit() { Host.Say("quitting"); quitting?.Invoke(); }
    }
}
