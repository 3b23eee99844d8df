namespace LanleFen.Network
{
    /// <summary>
    /// Description: Class [CSGetToken] message to Server to ask for a new token
    /// </summary>
    public class CSGetToken : CSMessage
    {
        public override string GetEvent()
        {
            return Events.GET_TOKEN;
        }
    }
}
