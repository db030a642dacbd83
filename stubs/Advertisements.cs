// Stand-in for Unity Ads (UnityEngine.Advertisements): no ad service here; showing an ad prints that one was shown.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static void Show() { Host.Say("video ad shown"); }
    }
}
