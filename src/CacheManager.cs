using UnityEngine;

/// <summary>
/// Values of this device that the game reads often.
/// </summary>
public class CacheManager
{
    #region Singleton
    static CacheManager _instance = null;

    public static CacheManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new CacheManager();
            }
            return _instance;
        }
    }
    #endregion

    public string deviceId = SystemInfo.deviceUniqueIdentifier;
}
