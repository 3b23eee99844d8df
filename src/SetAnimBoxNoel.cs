using UnityEngine;

/// <summary>
/// The animation of a Noel box: closed, shaking while it can be claimed, open once claimed.
/// </summary>
public class SetAnimBoxNoel : MonoBehaviour
{
    public string currentAnim = "Closed";

    public void SetAnimOpen()
    {
        currentAnim = "Open";
    }

    public void SetAnimShake()
    {
        currentAnim = "Shake";
    }
}
