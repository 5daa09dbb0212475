// Stand-in for UnityEngine.TouchPhase: the frame loop's touches only begin.
namespace UnityEngine
{
    public enum TouchPhase
    {
        Began
    }
}
