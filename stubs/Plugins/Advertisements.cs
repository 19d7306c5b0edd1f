// Stand-in for the Unity Ads plug-in (UnityEngine.Advertisements): an ad service is not rebuilt.
// An ad is always ready; Show answers at once with Finished, unless a test sets another result.
using System;
using UnityHost;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        /// <summary>The answer the next ads give; a test may set Skipped or Failed.</summary>
        public static ShowResult NextResult = ShowResult.Finished;

        public static int Shown;

        public static string gameId { get { return "stand-in"; } }

        public static bool isInitialized { get; private set; }

        public static bool isShowing { get { return false; } }

        public static void Initialize(string gameId)
        {
            isInitialized = true;
        }

        public static bool IsReady() { return true; }

        public static bool IsReady(string placementId) { return true; }

        public static void Show(string placementId, ShowOptions options)
        {
            Shown++;
            Runtime.Print("Ad shown: " + placementId + " -> " + NextResult);
            options?.resultCallback?.Invoke(NextResult);
        }
    }
}
