// Stand-in for the Android activity that the game runs in: it only hands out its window.
using android.view;

namespace android.app
{
    public class Activity
    {
        private readonly Window window = new Window();

        public Window getWindow()
        {
            return window;
        }
    }
}
