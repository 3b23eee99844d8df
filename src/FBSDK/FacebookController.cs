/*
 * Init logs in with Facebook, with Login running straight away when FB is already initialized and
 * otherwise as the callback of FB.Init. Login asks only for public_profile and passes the result
 * to OnLogin, which stores the token string and user id in OnlineCache.
 */
using System.Collections.Generic;
using Facebook.Unity;

namespace FBSDK
{
    /// <summary>
    /// Logs in with Facebook and keeps the token and id of the account in OnlineCache.
    /// </summary>
    public class FacebookController
    {
        public static string TAG = "FacebookController";

        #region Singleton
        static FacebookController _instance = null;

        public static FacebookController Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new FacebookController();
                }
                return _instance;
            }
        }
        #endregion

        public void Init()
        {
            if (FB.IsInitialized)
            {
                Login();
            }
            else
            {
                FB.Init(Login);
            }
        }

        void Login()
        {
            FB.LogInWithReadPermissions(new List<string> { "public_profile" }, OnLogin);
        }

        void OnLogin(LoginResult result)
        {
            // A cancelled login returns before OnlineCache is touched, so the token and id of any
            // earlier login stay as they were.
            if (result.Cancelled)
            {
                Log.i(TAG, "Login cancelled");
                return;
            }
            OnlineCache.AccessTokenFacebook = result.AccessToken.TokenString;
            OnlineCache.FacebookId = result.AccessToken.UserId;
            Log.i(TAG, "Login as " + OnlineCache.FacebookId);
        }
    }
}
