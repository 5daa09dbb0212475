// Stand-in for UnityEngine.Time: the clock that the frame loop moves on.
namespace UnityEngine
{
    public static class Time
    {
        public static float realtimeSinceStartup { get; internal set; }
    }
}
