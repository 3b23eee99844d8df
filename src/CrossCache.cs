using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//Class ho tro cache logic
//Quan ly texture2d
public class CrossCache
{
    #region Singleton
    static CrossCache _instance = null;

    public static CrossCache Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new CrossCache();
            }
            return _instance;
        }
    }
    #endregion

    //Danh sach luu texutre2d theo url
    private Dictionary<string, Texture2D> dicUrlToTexture2D = new Dictionary<string, Texture2D>();

    public bool HasTexture2D(string url)
    {
        return dicUrlToTexture2D.ContainsKey(url);
    }

    /// <summary>
    /// Returns null when the url has not been loaded yet.
    /// </summary>
    public Texture2D GetTexture2D(string url)
    {
        if (HasTexture2D(url))
        {
            return dicUrlToTexture2D[url];
        }
        return null;
    }

    //Ham get texture2d tu url
    public IEnumerator LoadTexture2D(string url, Action<Texture2D> onLoadedImage)
    {
        WWW www = new WWW(url);
        yield return www;
        // A failed download is neither cached nor shown, so the next show downloads it again.
        if (string.IsNullOrEmpty(www.error))
        {
            // Read once: each read of www.texture makes a new texture.
            Texture2D texture = www.texture;
            // Cached before the callback runs, so GetTexture2D called inside the callback finds
            // this url.
            dicUrlToTexture2D[url] = texture;
            onLoadedImage(texture);
        }
        www.Dispose();
    }
}
