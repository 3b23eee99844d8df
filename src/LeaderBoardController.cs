using System.Collections.Generic;
using System.Linq;
using LanleFen.Network;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The leaderboard screen, with one list for each type of leaderboard.
/// </summary>
public class LeaderBoardController : MonoBehaviour
{
    public static LeaderBoardController Instance;
    public ListRankController[] arrListRank;

    private void Awake()
    {
        Instance = this;
    }

    public ListRankController GetListRankController(int type)
    {
        return arrListRank[type];
    }
}

/// <summary>
/// One list of the leaderboard, one line for each player.
/// </summary>
public class ListRankController : MonoBehaviour
{
    public Text textListRank;
    List<Player> listPlayer = new List<Player>();

    /// <summary>
    /// A refresh replaces the list; otherwise the players are added after it.
    /// </summary>
    public void SetDataFromServer(Leaderboard leaderboard, bool isRefresh)
    {
        if (isRefresh)
        {
            listPlayer.Clear();
        }
        listPlayer.AddRange(leaderboard.players);
        textListRank.text = string.Join(", ", listPlayer.Select(p => p.ranking + ". " + p.name));
    }
}
