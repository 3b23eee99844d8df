namespace LanleFen.Network
{
    /// <summary>
    /// Description: Class [CSUpdateName] message to Server with the new name of user
    /// </summary>
    public class CSUpdateName : CSMessage
    {
        public string name;

        public CSUpdateName(string _name)
        {
            name = _name;
        }

        public override string GetEvent()
        {
            return Events.UPDATE_NAME;
        }
    }
}
