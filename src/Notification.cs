using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows a short message to the player.
/// </summary>
public class Notification : MonoBehaviour
{
    public static Notification Current;
    public GameObject panelNotification;
    public Text textNotification;

    private void Awake()
    {
        Current = this;
    }

    public void ShowNotification(string content)
    {
        textNotification.text = content;
        panelNotification.SetActive(true);
    }
}
