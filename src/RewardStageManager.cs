using UnityEngine;

/// <summary>
/// The panel with the rewards of the level about to be played.
/// </summary>
public class RewardStageManager : MonoBehaviour
{
    public static RewardStageManager current;
    public GameObject panelReward;

    private void Awake()
    {
        current = this;
    }

    public void ShowPanelReward()
    {
        panelReward.SetActive(true);
    }
}
