namespace LanleFen.Network
{
    /// <summary>
    /// Description: Class [CSMergeAccount] message to Server to merge two accounts
    /// </summary>
    public class CSMergeAccount : CSMessage
    {
        public override string GetEvent()
        {
            return Events.MERGE_ACCOUNT;
        }
    }
}
