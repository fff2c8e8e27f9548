// Stand-in for Unity Ads (UnityEngine.Advertisements): no video is played. The host says whether a
// rewarded video is ready and whether the viewer finishes or skips it (hostVideo; null: none ready).
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static ShowResult? hostVideo;
        static bool initialized;

        public static void Initialize(string gameId, bool testMode) => initialized = true;
        public static bool IsReady(string placementId) => initialized && hostVideo != null;
        public static void Show(string placementId, ShowOptions showOptions)
        {
            var result = IsReady(placementId) ? hostVideo.Value : ShowResult.Failed;
            Debug.Log("Advertisement " + placementId + ": " + result);
            showOptions.resultCallback?.Invoke(result);
        }
    }
}
