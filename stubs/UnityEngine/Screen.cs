// Stands in for the Unity engine's Screen: a phone screen in portrait.
namespace UnityEngine
{
    public static class Screen
    {
        public static int width => 1080;

        public static int height => 1920;
    }
}
