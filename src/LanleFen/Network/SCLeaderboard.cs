/*
 * Server leaderboard page, passed on to the rank controller that matches its type.
 */
using UnityEngine;

namespace LanleFen.Network
{
    /// <summary>
    /// Description: Class [SCLeaderboard] for receiving message from Server
    /// </summary>
    public class SCLeaderboard : SCMessage
    {
        public static string TAG = "SCLeaderboard";

        public Leaderboard leaderboard;

        public int type;
        public int isRefresh;

        public override string GetEvent()
        {
            return Events.LEADERBOARD;
        }

        public override void OnData()
        {
            // The controller is chosen by the nested leaderboard.type. isRefresh becomes true only
            // when it equals 1.
            LeaderBoardController.Instance.GetListRankController(leaderboard.type).SetDataFromServer(leaderboard,
                isRefresh == 1 ? true : false);
            Log.i(TAG, "Set type: " + this.leaderboard.type);
        }
    }
}
