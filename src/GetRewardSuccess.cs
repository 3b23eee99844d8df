using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Popup that lists the items just received: they are added one by one, then shown together.
/// </summary>
public class GetRewardSuccess : MonoBehaviour
{
    public static GetRewardSuccess current;
    public GameObject panelGetRewardSuccess;
    public Text textItems;
    List<string> listItem = new List<string>();

    private void Awake()
    {
        current = this;
    }

    public void AddItemToView(PrizeManager.RewardType rewardType, int amount)
    {
        listItem.Add(rewardType + " x" + amount);
    }

    public void AddItemToView(PrizeManager.RewardType rewardType, int amount, GameContext.Plane plane)
    {
        listItem.Add(rewardType + " " + plane + " x" + amount);
    }

    public void AddItemToView(PrizeManager.RewardType rewardType, int amount, GameContext.Drone drone)
    {
        listItem.Add(rewardType + " " + drone + " x" + amount);
    }

    /// <summary>
    /// Shows the items added since the last showing.
    /// </summary>
    public void ShowPanelGetRewardSuccess()
    {
        textItems.text = string.Join(", ", listItem);
        listItem.Clear();
        panelGetRewardSuccess.SetActive(true);
    }
}
