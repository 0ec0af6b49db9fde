// Stands in for an ad network (none is reachable here): it never has an ad ready; only a test's own
// call to Ready() makes one ready, and showing it counts as watched at once.
namespace UnityEngine
{
    public static class Ads
    {
        static bool ready;

        public static void Ready() => ready = true;

        public static bool IsReady() => ready;

        public static void Show(System.Action watched)
        {
            ready = false;
            watched();
        }
    }
}
