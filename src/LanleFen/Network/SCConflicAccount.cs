/*
 * Server message for the conflic_account event that carries player1. OnData rebroadcasts it
 * through MessageDispatcher under the same event name, with no delay.
 */
using com.ootii.Messages;
using UnityEngine;

namespace LanleFen.Network
{
    public class SCConflicAccount : SCMessage
    {
        public static string TAG = "SCRestoreAccount";

        public Player player1;

        public override string GetEvent()
        {
            return Events.CONFLIC_ACCOUNT;
        }

        public override void OnData()
        {
            MessageDispatcher.SendMessage(this, Events.CONFLIC_ACCOUNT, this, 0);
        }
    }
}
