/*
 * Stand-in for Unity's Input, Touch and TouchPhase. The host sets the touches and the key released
 * for the next frame; Host.Frame clears them after it.
 */
namespace UnityEngine
{
    public static class Input
    {
        public static Touch[] touches = new Touch[0];
        public static string keyReleased;

        public static bool GetKeyUp(string name)
        {
            return name == keyReleased;
        }
    }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }
}
