using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The level selection screen.
/// </summary>
public class SelectLevelManager : MonoBehaviour
{
    public static SelectLevelManager current;

    private void Awake()
    {
        current = this;
    }

    /// <summary>
    /// Leaves for SceneContext.sceneName.
    /// </summary>
    public void NextToLoadingScene()
    {
        SceneManager.LoadScene(SceneContext.sceneName);
    }
}
