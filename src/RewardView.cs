using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One reward item on screen: its amount, with the plane or drone it is for.
/// </summary>
public class RewardView : MonoBehaviour
{
    public Text textValue;

    public void SetView2(int amount)
    {
        textValue.text = "x" + amount;
    }

    public void SetView2(GameContext.Plane plane, int amount)
    {
        textValue.text = plane + " x" + amount;
    }

    public void SetView2(GameContext.Drone drone, int amount)
    {
        textValue.text = drone + " x" + amount;
    }
}
