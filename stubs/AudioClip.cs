// Stand-in for UnityEngine.AudioClip: a sound, known here by its name alone.
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }
}
