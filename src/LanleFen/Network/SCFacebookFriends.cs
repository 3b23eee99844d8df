using UnityEngine;

namespace LanleFen.Network
{
    /// <summary>
    /// Description: Class [SCFacebookFriends] for receiving message from Server
    /// </summary>
    public class SCFacebookFriends : SCMessage
    {
        public override string GetEvent()
        {
            return Events.FACEBOOK_FRIENDS;
        }

        public override void OnData()
        {
            Debug.Log("SCFacebookFriends");
        }
    }
}
