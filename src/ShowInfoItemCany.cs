/*
 * Opens the Noel item info popup when the Button on this GameObject is clicked; the Button is
 * cached in Awake and listened to from Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShowInfoItemCany : MonoBehaviour
{
    Button btn;

    private void Awake()
    {
        btn = GetComponent<Button>();
    }

    private void Start()
    {
        btn.onClick.AddListener(ShowInfoItemCandy);
    }

    void ShowInfoItemCandy()
    {
        InfoItemReward.current.ShowPopupInfoItemNoel();
    }
}
