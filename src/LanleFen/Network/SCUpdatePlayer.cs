/*
 * Server reply to a player update. OnData copies only country, name and code into OnlineCache,
 * which stores them in PlayerPrefs, and leaves the other player fields unapplied.
 */
using com.ootii.Messages;

namespace LanleFen.Network
{
    /// <summary>
    /// Description: Class [SCUpdatePlayer] message from Server
    /// </summary>
    public class SCUpdatePlayer : SCMessage
    {
        public Player player;

        public override string GetEvent()
        {
            return Events.UPDATE_PLAYER;
        }

        public override void OnData()
        {
            OnlineCache.Country = player.country;
            OnlineCache.Name = player.name;
            OnlineCache.Code = player.code;
        }
    }
}
