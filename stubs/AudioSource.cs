// Stand-in for UnityEngine.AudioSource: prints which sound plays.
namespace UnityEngine
{
    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip)
        {
            System.Console.WriteLine("[sound] " + clip.name);
        }
    }
}
