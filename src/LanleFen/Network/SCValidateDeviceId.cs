/*
 * Server reply to device-id validation that carries a token and a player. OnData does no
 * processing of its own and rebroadcasts the message through MessageDispatcher under
 * VALIDATE_DEVICE_ID with zero delay.
 */
using UnityEngine;
using com.ootii.Messages;

namespace LanleFen.Network
{
    /// <summary>
    /// Description: Class [SCValidateDeviceId] for receiving message from Server
    /// </summary>
    public class SCValidateDeviceId : SCMessage
    {
        public static string TAG = "SCValidateDeviceId";

        public string token;
        public Player player;

        public override string GetEvent()
        {
            return Events.VALIDATE_DEVICE_ID;
        }

        public override void OnData()
        {
            MessageDispatcher.SendMessage(this, Events.VALIDATE_DEVICE_ID, this, 0);
        }
    }
}
