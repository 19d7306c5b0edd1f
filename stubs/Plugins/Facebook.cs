// Stand-in for the Facebook SDK (Facebook.Unity): a sign-in service is not rebuilt. Init succeeds;
// login, graph calls, share and invite answer with an error, as on a device with no account.
using System;
using System.Collections.Generic;
using UnityHost;

namespace Facebook.Unity
{
    public delegate void InitDelegate();

    public delegate void HideUnityDelegate(bool isUnityShown);

    public delegate void FacebookDelegate<T>(T result) where T : IResult;

    public enum HttpMethod { GET, POST, DELETE }

    public interface IResult
    {
        string Error { get; }
        IDictionary<string, object> ResultDictionary { get; }
        string RawResult { get; }
        bool Cancelled { get; }
    }

    public interface ILoginResult : IResult { }

    public interface IGraphResult : IResult { }

    public interface IShareResult : IResult { }

    public interface IAppInviteResult : IResult { }

    class ErrorResult : ILoginResult, IGraphResult, IShareResult, IAppInviteResult
    {
        public string Error { get { return "No Facebook account on this device"; } }
        public IDictionary<string, object> ResultDictionary { get { return new Dictionary<string, object>(); } }
        public string RawResult { get { return ""; } }
        public bool Cancelled { get { return false; } }
    }

    public static class FB
    {
        public static bool IsInitialized { get; private set; }

        /// <summary>
        /// Always false here; in the Facebook SDK it turns true after a successful login.
        /// </summary>
        public static bool IsLoggedIn { get { return false; } }

        public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity)
        {
            IsInitialized = true;
            Runtime.Print("Facebook: Init");
            onInitComplete?.Invoke();
        }

        public static void ActivateApp()
        {
            // Only prints here; the SDK's ActivateApp logs an app activation event to Facebook.
            Runtime.Print("Facebook: ActivateApp");
        }

        public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
            Runtime.Print("Facebook: LogInWithReadPermissions " + string.Join(",", permissions));
            callback?.Invoke(new ErrorResult());
        }

        public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback)
        {
            Runtime.Print("Facebook: API " + method + " " + query);
            callback?.Invoke(new ErrorResult());
        }

        public static void FeedShare(string toId, Uri link, string linkName, string linkCaption, string linkDescription, Uri picture, string mediaSource, FacebookDelegate<IShareResult> callback)
        {
            Runtime.Print("Facebook: FeedShare " + link);
            callback?.Invoke(new ErrorResult());
        }

        public static class Mobile
        {
            public static void AppInvite(Uri appLinkUrl, Uri previewImageUrl, FacebookDelegate<IAppInviteResult> callback)
            {
                Runtime.Print("Facebook: AppInvite " + appLinkUrl);
                callback?.Invoke(new ErrorResult());
            }
        }
    }
}
