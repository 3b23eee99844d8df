using System.Collections.Generic;

namespace LanleFen.Network
{
    /// <summary>
    /// Description: Class [Leaderboard] contents one list of rank from Server
    /// </summary>
    [System.Serializable]
    public class Leaderboard
    {
        public int type; // index of the list in LeaderBoardController
        public List<Player> players; // each with its ranking
    }
}
