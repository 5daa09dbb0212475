// Stand-in for UnityEngine.Input: the touches of this frame, which the frame loop sets.
namespace UnityEngine
{
    public static class Input
    {
        internal static Touch? touch;

        public static int touchCount
        {
            get { return touch.HasValue ? 1 : 0; }
        }

        public static Touch GetTouch(int index)
        {
            return touch.Value;
        }
    }
}
