/*
 * Base for client-to-server messages. Each subclass names its event, and Send passes the message
 * to NetManager only after login, except for three login-related types.
 */
namespace LanleFen.Network
{
    /// <summary>
    /// Description: Class [CSMessage] contents all client-event-message
    /// </summary>
    public abstract class CSMessage : IMessage
    {
        private static string TAG = "CSMessage";

        public abstract string GetEvent();

        /// <summary>
        /// SendToServer
        /// </summary>
        public void Send()
        {
            // These three types skip the isLoged check, so they can be sent while it is still
            // false. Any other message is dropped here, and only a warning is logged.
            if (!(this is CSGetToken) && !(this is CSValidateToken) && !(this is CSMergeAccount) && !OnlineCache.isLoged)
            {
                Log.w(TAG, "Don't send message when offline");
                return;
            }

            NetManager.Instance.Send(this.GetEvent(), this);
        }
    }
}
