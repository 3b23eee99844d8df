using UnityEngine;

namespace LanleFen.Network
{
    /// <summary>
    /// Description: Class [SCLocalLevelValue] for receiving message from Server
    /// </summary>
    public class SCLocalLevelValue : SCMessage
    {
        public long levelValue;

        public override string GetEvent()
        {
            return Events.LOCAL_LEVEL_VALUE;
        }

        public override void OnData()
        {
            Debug.Log("SCLocalLevelValue");
        }
    }
}
