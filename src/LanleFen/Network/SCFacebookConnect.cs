/*
 * Server reply to a Facebook connect that carries a token and a player. OnData only rebroadcasts
 * the whole message through MessageDispatcher under FACEBOOK_CONNECT with zero delay, and
 * listeners handle it.
 */
using com.ootii.Messages;
using UnityEngine;

namespace LanleFen.Network
{
    /// <summary>
    /// Description: Class [SCFacebookConnect] for receiving message from Server
    /// </summary>
    public class SCFacebookConnect : SCMessage
    {
        public const int HAS_CONNECTED_BEFORE = 2;
        public string token;
        public Player player;

        public override string GetEvent()
        {
            return Events.FACEBOOK_CONNECT;
        }

        public override void OnData()
        {
            MessageDispatcher.SendMessage(this, Events.FACEBOOK_CONNECT, this, 0);
        }
    }
}
