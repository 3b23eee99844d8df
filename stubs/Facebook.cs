// Stand-in for the Facebook SDK (Facebook.Unity). Sign-in is not rebuilt: Init succeeds, and a
// login answers cancelled unless a test's own call has set signedInUser.
using System;
using System.Collections.Generic;

namespace Facebook.Unity
{
    public class AccessToken
    {
        public string TokenString;
        public string UserId;
    }

    public class LoginResult
    {
        public AccessToken AccessToken;
        public bool Cancelled => AccessToken == null;
    }

    public static class FB
    {
        public static AccessToken signedInUser;

        public static bool IsInitialized { get; private set; }

        public static void Init(Action onInitComplete)
        {
            IsInitialized = true;
            onInitComplete();
        }

        public static void LogInWithReadPermissions(IEnumerable<string> permissions, Action<LoginResult> callback)
        {
            callback(new LoginResult { AccessToken = signedInUser });
        }
    }
}
