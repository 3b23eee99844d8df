namespace LanleFen.Network
{
    /// <summary>
    /// Description: Class [SCValidateToken] message from Server when check user login
    /// </summary>
    public class SCValidateToken : SCMessage
    {
        public static string TAG = "SCValidateToken";

        public bool log;

        public const int TOKEN_INVALID = 2;

        public override string GetEvent()
        {
            return Events.VALIDATE_TOKEN;
        }

        public override void OnData()
        {
            // On success the local progress is pushed to the server.
            if (status == SUCCESS)
            {
                OnlineCache.isLoged = true;
                new CSUpdatePlayer(Player.GetCurPlayer(), "ValidateToken", "Home").Send();
            }
            else if (status == TOKEN_INVALID)
            {
                // An invalid token requests a new one, which in turn leads back to validation in
                // SCGetToken.
                new CSGetToken().Send();
            }
        }
    }
}
