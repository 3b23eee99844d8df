using UnityEngine;

namespace LanleFen.Network
{
    /// <summary>
    /// Description: Class [SCPong] for receiving message from Server
    /// </summary>
    public class SCPong : SCMessage
    {
        public override string GetEvent()
        {
            return Events.PONG;
        }

        public override void OnData()
        {
            Debug.Log("SCPong");
        }
    }
}
