// Stand-in for the Android window of the game's activity: nothing reads it here.
namespace android.view
{
    public class Window
    {
    }
}
