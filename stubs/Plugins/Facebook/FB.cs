// Stand-in for the Facebook SDK for Unity (not the real SDK): a local Facebook session that initialises,
// logs the user in and out, answers feed shares with a post id and prints app events.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Facebook.Unity
{
    public interface IResult
    {
        bool Cancelled { get; }
        string Error { get; }
    }

    public interface ILoginResult : IResult
    {
    }

    public interface IShareResult : IResult
    {
        string PostId { get; }
    }

    class Result : ILoginResult, IShareResult
    {
        public bool Cancelled { get; }
        public string Error { get; }
        public string PostId { get; set; }

        public override string ToString()
        {
            return "Cancelled=" + Cancelled + " Error=" + Error + " PostId=" + PostId;
        }
    }

    public static class FB
    {
        static int _posts;

        public static bool IsInitialized { get; private set; }
        public static bool IsLoggedIn { get; private set; }

        public static void Init(Action onInit, Action<bool> onHideUnity)
        {
            IsInitialized = true;
            Console.WriteLine("[Facebook] initialized");
            onInit();
        }

        public static void LogInWithReadPermissions(IEnumerable<string> permissions, Action<ILoginResult> callback)
        {
            IsLoggedIn = true;
            Console.WriteLine("[Facebook] logged in with " + string.Join(", ", permissions));
            // The stub finishes login at once, with no dialog and a result that is neither
            // cancelled nor in error, where the SDK first shows the Facebook login.
            callback(new Result());
        }

        public static void LogOut()
        {
            IsLoggedIn = false;
            Console.WriteLine("[Facebook] logged out");
        }

        public static void FeedShare(string toId, Uri link, string linkName, string linkCaption, string linkDescription,
            Uri picture, string mediaSource, Action<IShareResult> callback)
        {
            string postId = "post" + (++_posts);
            Console.WriteLine("[Facebook] feed share " + postId + ": " + linkName + " | " + linkCaption + " | " + linkDescription + " | " + link);
            callback(new Result { PostId = postId });
        }

        public static void LogAppEvent(string logEvent, float? valueToSum, Dictionary<string, object> parameters)
        {
            // A null parameters dictionary throws in Select here, while the SDK accepts null;
            // valueToSum is ignored.
            Console.WriteLine("[Facebook] app event " + logEvent + " " + string.Join(" ", parameters.Select(p => p.Key + "=" + p.Value)));
        }
    }
}
