/*
 * Draws the current promotion texture as a square on each GUI pass; a left-button press inside it
 * hides this object and opens the store link.
 */
using UnityEngine;

public class CrossInterstitial : LanleFen.PersistentSingleton<CrossInterstitial>
{

    private void OnGUI()
    {
        // The square's side is the screen width minus 20, and it is centred vertically: a width of
        // 1080 and a height of 1920 give a top of 425 and a side of 1060.
        Rect rect = new Rect(10, (Screen.height - Screen.width + 10) / 2, Screen.width - 20, Screen.width - 20);
        if (CrossPromotionManager.Instance.curTexture2D != null)
        {
            GUI.DrawTexture(rect, CrossPromotionManager.Instance.curTexture2D, ScaleMode.StretchToFill, true, 10F);
            if (Input.GetMouseButton(0) && rect.Contains(Event.current.mousePosition))
            {
                DoClickImage();
            }
        }
    }

    private void DoClickImage()
    {
        gameObject.active = false;
        Application.OpenURL(CrossPromotionManager.Instance.curUrlStore);
    }
}
