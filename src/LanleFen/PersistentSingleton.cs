using UnityEngine;

namespace LanleFen
{
    /// <summary>
    /// Base of a MonoBehaviour that the whole game shares: Instance is the one in the scene, made
    /// when there is none. Later instances are left as they are.
    /// </summary>
    public class PersistentSingleton<T> : MonoBehaviour where T : MonoBehaviour
    {
        static T _instance;

        public static T Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = FindObjectOfType<T>();
                    if (_instance == null)
                    {
                        _instance = new GameObject(typeof(T).Name).AddComponent<T>();
                    }
                }
                return _instance;
            }
        }
    }
}
