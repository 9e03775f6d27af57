// Stand-in for Unity Ads (UnityEngine.Advertisements): no ad service is reached. Once initialized,
// a placement is ready, and showing it writes the placement and finishes.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        private static bool initialized;

        public static void Initialize(string gameId, bool testMode)
        {
            initialized = true;
        }

        public static bool IsReady(string placementId)
        {
            return initialized;
        }

        public static void Show(string placementId, ShowOptions showOptions)
        {
            if (!initialized)
            {
                showOptions.resultCallback(ShowResult.Failed);
                return;
            }
            Console.WriteLine("Unity Ads video " + placementId + " shown");
            showOptions.resultCallback(ShowResult.Finished);
        }
    }
}
