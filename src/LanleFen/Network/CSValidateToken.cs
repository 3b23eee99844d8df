namespace LanleFen.Network
{
    /// <summary>
    /// Description: Class [CSValidateToken] message to Server to check the token of user login
    /// </summary>
    public class CSValidateToken : CSMessage
    {
        public string token;
        public string code;
        public string deviceId;
        public string fbId;

        public CSValidateToken(string _token, string _code, string _deviceId, string _fbId)
        {
            token = _token;
            code = _code;
            deviceId = _deviceId;
            fbId = _fbId;
        }

        public override string GetEvent()
        {
            return Events.VALIDATE_TOKEN;
        }
    }
}
