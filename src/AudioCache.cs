using UnityEngine;

/// <summary>
/// The sounds of the game. The clips are blank placeholders: the art is not here.
/// </summary>
public class AudioCache
{
    public class UISound
    {
        public static AudioClip tap = new AudioClip { name = "tap" };
    }
}
