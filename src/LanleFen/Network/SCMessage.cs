namespace LanleFen.Network
{
    /// <summary>
    /// Description: Class [SCMessage] contents all server-event-message
    /// </summary>
    public abstract class SCMessage : IMessage
    {
        /// <summary>
        /// Status codes for the status field.
        /// </summary>
        public const int SUCCESS = 0;
        public const int ERROR = 1;

        public const string MESSAGE_SUCCESS = "Success";

        public const string MESSAGE_ERROR = "Error";

        public int status;
        public string message;

        public abstract string GetEvent();

        public abstract void OnData(); //Logic

        public override string ToString()
        {
            return GetType() + ": " + message;
        }
    }
}
