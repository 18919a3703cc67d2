// Stand-in for Unity Ads (UnityEngine.Advertisements): no network; showing an ad writes a line.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        static string gameId;

        public static bool isSupported => true;

        public static void Initialize(string appId) => gameId = appId;

        public static bool IsReady() => !string.IsNullOrEmpty(gameId);

        public static void Show() => Debug.Log("Unity Ads: video ad shown for game " + gameId);
    }
}
