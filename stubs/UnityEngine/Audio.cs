// Stand-in for the Unity engine (UnityEngine): AudioSource and AudioClip; nothing is heard, the state is kept.
using System;

namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
    }

    /// <summary>
    /// Plays its clip: isPlaying from Play until Stop or Pause.
    /// </summary>
    public sealed class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool mute;
        public bool loop;
        [NonSerialized] bool mPlaying;

        public bool isPlaying { get { return mPlaying; } }
        public void Play() { mPlaying = true; }
        public void Stop() { mPlaying = false; }
        public void Pause() { mPlaying = false; }

        public void PlayOneShot(AudioClip clip)
        {
        }
    }
}
