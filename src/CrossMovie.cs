/*
 * Its GUI pass draws nothing; the click handler hides this object and opens the current store
 * link.
 */
using UnityEngine;

public class CrossMovie : LanleFen.PersistentSingleton<CrossMovie>
{
    private void OnGUI()
    {
    }

    private void DoClickImage()
    {
        gameObject.SetActive(false);
        Application.OpenURL(CrossPromotionManager.Instance.curUrlStore);

    }
}
