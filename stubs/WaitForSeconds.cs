// Stand-in for UnityEngine.WaitForSeconds: a coroutine's wait, counted on the frame loop's clock.
namespace UnityEngine
{
    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
