// Stand-in for the Android side's com.unity3d.player.UnityPlayer: the current activity, and messages to
// the scene's GameObjects, which the frame loop delivers at the next frame.
using android.app;
using UnityEngine;

namespace com.unity3d.player
{
    public class UnityPlayer
    {
        public static Activity currentActivity = new Activity();

        public static void UnitySendMessage(string gameObject, string methodName, string message)
        {
            EngineLoop.messages.Enqueue((gameObject, methodName, message));
        }
    }
}
