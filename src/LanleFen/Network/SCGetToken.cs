/*
 * Handles the login reply. It stores the token and code in OnlineCache, marks the session logged
 * in, and then sends CSValidateToken at once with them, the device id and the Facebook id.
 */
using UnityEngine;

namespace LanleFen.Network
{
    /// <summary>
    /// Description: Class [SCGetToken] message from Server when user login
    /// </summary>
    public class SCGetToken : SCMessage
    {
        public string token;
        public string code;

        public override string GetEvent()
        {
            return Events.GET_TOKEN;
        }

        public override void OnData()
        {
            OnlineCache.Token = token;
            OnlineCache.Code = code;
            OnlineCache.isLoged = true;
            new CSValidateToken(OnlineCache.Token, OnlineCache.Code, CacheManager.Instance.deviceId,
                OnlineCache.FacebookId).Send();
        }
    }
}
