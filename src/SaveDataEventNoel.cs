using UnityEngine;

/// <summary>
/// Description: Class [SaveDataEventNoel] saves which boxes of the Noel event are opened
/// </summary>
public class SaveDataEventNoel
{
    public const string EVENT_NOEL_BOX = "event_noel_box_";

    /// <summary>
    /// True once the box at this index is claimed.
    /// </summary>
    public static bool StateItem(int index)
    {
        return PlayerPrefs.GetInt(EVENT_NOEL_BOX + index, 0) == 1;
    }

    public static void SetData(int index)
    {
        PlayerPrefs.SetInt(EVENT_NOEL_BOX + index, 1);
    }
}
