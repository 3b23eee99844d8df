using com.ootii.Messages;

namespace LanleFen.Network
{
    /// <summary>
    /// Description: Class [SCUpdateName] for receiving message from Server
    /// </summary>
    public class SCUpdateName : SCMessage
    {
        public string name;

        public override string GetEvent()
        {
            return Events.UPDATE_NAME;
        }

        public override void OnData()
        {
            // The name is stored before the broadcast so listeners read the updated value.
            OnlineCache.Name = name;
            MessageDispatcher.SendMessage(this, Events.UPDATE_NAME, this, 0);
        }
    }
}
