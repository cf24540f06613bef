// Stand-in for Unity's AudioSource: a sound that plays is one line on the console, unless the source is muted.
namespace UnityEngine
{
    public class AudioSource : Component
    {
        public AudioClip clip;

        public float volume = 1f;

        public bool mute;

        public void Play()
        {
            PlayOneShot(clip);
        }

        public void PlayOneShot(AudioClip clip)
        {
            if (!mute)
            {
                System.Console.WriteLine("Sound: " + clip.name);
            }
        }
    }
}
