using UnityEngine;

namespace LanleFen.Network
{
    /// <summary>
    /// Description: Class [SCEndlessScore] for receiving message from Server
    /// </summary>
    public class SCEndlessScore : SCMessage
    {
        public int score;

        public override string GetEvent()
        {
            return Events.ENDLESS_SCORE;
        }

        public override void OnData()
        {
            Debug.Log("SCEndlessScore");
        }
    }
}
