using UnityEngine;

/// <summary>
/// Popups that tell what a reward item is.
/// </summary>
public class InfoItemReward : MonoBehaviour
{
    public static InfoItemReward current;
    public GameObject popupInfoItemNoel;

    private void Awake()
    {
        current = this;
    }

    public void ShowPopupInfoItemNoel()
    {
        popupInfoItemNoel.SetActive(true);
    }
}
