// Stand-in for the Unity Ads service: no ad network is reached. It is initialized and ready unless a test says otherwise;
// Show prints that an ad was shown.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool isInitialized = true;
        public static bool ready = true;
        public static bool IsReady() => ready;
        public static void Show() => Engine.Say("ad shown");
    }
}
