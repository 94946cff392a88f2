// Stand-in for the Unity engine (UnityEngine): AudioSource and AudioClip; nothing is heard, the state is kept.
namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
    }

    /// <summary>
    /// Keeps its clip and settings; Play, Stop and Pause have nothing to do here.
    /// </summary>
    public sealed class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool mute;
        public bool loop;

        public void Play() { }
        public void Stop() { }
        public void Pause() { }

        public void PlayOneShot(AudioClip clip)
        {
        }
    }
}
