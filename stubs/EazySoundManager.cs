// Stand-in for Eazy Sound Manager (Hellmade.Sound): there is no audio device, so a UI sound is
// logged by its clip's name.
using UnityEngine;

namespace Hellmade.Sound
{
    public static class EazySoundManager
    {
        public static void PlayUISound(AudioClip clip)
        {
            Debug.Log("PlayUISound " + clip.name);
        }
    }
}
