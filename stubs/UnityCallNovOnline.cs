// Stand-in for the ad SDK's Java class com.sdkcallnov.UnityCallNovOnline (an ad service, not rebuilt): it prints
// what the player would see, reports a video played to its end to the handle, and keeps the shown video icon's rectangle.
using System;
using android.app;
using com.unity3d.player;

namespace com.sdkcallnov
{
    public class UnityCallNovOnline
    {
        private static string handleName;
        private static int[] icon;

        public static void init(Activity activity)
        {
        }

        public static void setHandleName(Activity activity, string name)
        {
            handleName = name;
        }

        public static void showFullAd(Activity activity, string type)
        {
            Show("full-screen ad " + type);
        }

        public static void showVideo(Activity activity, string type)
        {
            Show("video ad " + type + " played to its end");
            UnityPlayer.UnitySendMessage(handleName, "handleResult", "1");
        }

        public static void showExitDialog(Activity activity, string message)
        {
            Show("exit dialog: " + message);
        }

        public static void shareFb(Activity activity)
        {
            Show("share dialog");
        }

        public static void toast(string message)
        {
            Show("toast: " + message);
        }

        public static void showAlertDialog(string message)
        {
            Show("alert: " + message);
        }

        public static void showVideoIcon(string imgName, string position, int x, int y, int w, int h, bool animation)
        {
            icon = new[] { x, y, w, h };
            Show("video icon " + imgName + " at " + x + "," + y + " size " + w + "x" + h);
        }

        public static void hiddenVideoIcon()
        {
            icon = null;
            Show("video icon hidden");
        }

        public static bool checkVideoIconClick(float x, float y)
        {
            return icon != null && x >= icon[0] && x <= icon[0] + icon[2] && y >= icon[1] && y <= icon[1] + icon[3];
        }

        private static void Show(string what)
        {
            Console.WriteLine("[screen] " + what);
        }
    }
}
