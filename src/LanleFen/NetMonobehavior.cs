using LanleFen.Network;

namespace LanleFen
{
    /// <summary>
    /// Keeps the game on Server: connects and logs in on Start, and handles the messages from
    /// Server every frame. It also runs the coroutines of classes that are not MonoBehaviours.
    /// </summary>
    public class NetMonobehavior : PersistentSingleton<NetMonobehavior>
    {
        public string host = "localhost";
        public int port = 8888;

        private void Start()
        {
            NetManager.Instance.Connect(host, port);
            // A stored token is checked; without one a new token is asked for.
            if (OnlineCache.Token != string.Empty)
            {
                new CSValidateToken(OnlineCache.Token, OnlineCache.Code, CacheManager.Instance.deviceId,
                    OnlineCache.FacebookId).Send();
            }
            else
            {
                new CSGetToken().Send();
            }
        }

        private void Update()
        {
            NetManager.Instance.Update();
        }
    }
}
