using UnityEngine;

/// <summary>
/// Description: this is class supports show logs when running game
/// </summary>
public class Log
{
    /// <summary>
    /// [info]
    /// </summary>
    /// <param name="tag"></param>
    /// <param name="msg"></param>
    public static void i(string tag, string msg)
    {
        // The prefix makes these lines easy to filter in the Unity console.
        Debug.Log("+++++++++++" + tag + ": " + msg);
    }
    /// <summary>
    /// [WARING]
    /// </summary>
    /// <param name="tag"></param>
    /// <param name="msg"></param>
    public static void w(string tag, string msg)
    {
        Debug.LogWarning("+++++++++++" + tag + ": " + msg);
    }

    /// <summary>
    /// [error]
    /// </summary>
    /// <param name="tag"></param>
    /// <param name="msg"></param>
    public static void e(string tag, string msg)
    {
        Debug.LogError("+++++++++++" + tag + ": " + msg);
    }
}
