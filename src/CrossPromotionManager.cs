/*
 * Shows a full-screen cross promotion. It takes the image from CrossCache, or downloads it first
 * on NetMonobehavior's coroutine runner. It then records the texture and store URL in public
 * fields and attaches a CrossInterstitial to a new GameObject.
 */
using DG.Tweening;
using LanleFen;
using UnityEngine;
using UnityEngine.SceneManagement;


//Class ho tro logic Cross promotion
public class CrossPromotionManager
{
    #region Singleton
    static CrossPromotionManager _instance = null;

    public static CrossPromotionManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new CrossPromotionManager();
            }
            return _instance;
        }
    }
    #endregion

    public Texture2D curTexture2D;

    public string curUrlStore;

    //Show cross promotion full screen
    public void ShowInterstitial(string urlImage, string urlStore)
    {
        Texture2D texture = CrossCache.Instance.GetTexture2D(urlImage);

        //Neu chua co texture thi load texture
        if (texture == null)
        {
            // The callback runs only on a successful download, so a failed image shows no
            // interstitial.
            NetMonobehavior.Instance.StartCoroutine(CrossCache.Instance.LoadTexture2D(urlImage, delegate (Texture2D loadedTexture)
            {
                // The cache already holds loadedTexture here, because LoadTexture2D stores it
                // before invoking this callback.
                texture = CrossCache.Instance.GetTexture2D(urlImage);
                DoShowInterstitial(texture, urlStore);
            }));
        }
        else
        {
            DoShowInterstitial(texture, urlStore);
        }
    }

    private void DoShowInterstitial(Texture2D texture, string urlStore)
    {
        var adsFullscreen = new GameObject();
        curTexture2D = texture;
        curUrlStore = urlStore;
        adsFullscreen.AddComponent<CrossInterstitial>();
        // The active scene needs at least one root object; otherwise indexing [0] throws.
        adsFullscreen.transform.parent = SceneManager.GetActiveScene().GetRootGameObjects()[0].transform;
    }
}
