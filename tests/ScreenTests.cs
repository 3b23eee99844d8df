/*
 * UI tests on the example scene for the name popup, the cross-promotion interstitial and the
 * leaderboard texts. Scene objects are looked up by name. Click handlers are called directly, or a
 * mouse click is made through UnityHost. Results are read through Shown, TextOf, UnityHost.draws,
 * OnlineCache, CrossCache and the log.
 */
using System.Collections;
using System.IO;
using System.Linq;
using Facebook.Unity;
using LanleFen;
using LanleFen.Network;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PopupLoginTests : GameTest
{
    PopupLoginController Popup => Find("popup").GetComponent<PopupLoginController>();

    /// <summary>
    /// The popup's InputField is where GoClick reads the name from.
    /// </summary>
    void Type(string name) => Find("popup").GetComponent<InputField>().text = name;

    [Fact]
    public void ALongNameIsCachedSentAndTheServersAnswerClosesThePopup()
    {
        StartLoggedIn();
        Type("Captain");

        Popup.GoClick();

        Assert.Equal("Captain", OnlineCache.Name);
        // The popup closes only once the server answers update_name, so the test waits for that
        // instead of asserting at once.
        RunUntil(() => !Shown("popup"));
        Assert.Contains("server <- update_name {\"name\":\"Captain\"}", Log);
    }

    [Fact]
    public void ANameOfSixCharactersOrFewerIsRefused()
    {
        StartLoggedIn();
        Type("Sixsix");

        Popup.GoClick();
        Frames(5);

        // "Sixsix" has exactly six characters and is refused. The five frames let the notice
        // appear.
        Assert.Equal("The name must be greater than 6 characters", TextOf("noticeText"));
        Assert.True(Shown("notice"));
        Assert.True(Shown("popup"));
        Assert.DoesNotContain("update_name {\"name\":\"Sixsix", Log);
    }

    [Fact]
    public void CloseHidesThePopup()
    {
        Start();

        Popup.CloseClick();

        Assert.False(Shown("popup"));
    }

    [Fact]
    public void FacebookLoginIsCancelledUnlessAUserIsSignedIn()
    {
        Start();
        // FB.signedInUser is null from the constructor, so this first attempt is cancelled and
        // FacebookId stays empty.
        Popup.LoginFBClick();
        Assert.Contains("FacebookController: Login cancelled", Log);
        Assert.Equal(string.Empty, OnlineCache.FacebookId);

        FB.signedInUser = new AccessToken { TokenString = "fb-token", UserId = "fb-user" };
        Popup.LoginFBClick();

        Assert.Equal("fb-token", OnlineCache.AccessTokenFacebook);
        Assert.Equal("fb-user", OnlineCache.FacebookId);
    }
}

public class CrossAdsTests : GameTest
{
    [Fact]
    public void AnAdFromTheServerIsLoadedDrawnAndAClickInsideOpensTheStore()
    {
        string image = Path.GetTempFileName();
        // Three bytes are written so that the texture's byte length can show that this file was
        // the one loaded.
        File.WriteAllBytes(image, new byte[] { 1, 2, 3 });
        StartLoggedIn();

        server.Send("sc_show_cross_ads", "{\"urlImage\":\"" + image + "\",\"urlStore\":\"https://store.test/app\"}");
        RunUntil(() => UnityHost.draws.Count == 1);
        Assert.Equal("texture " + image + " at (10, 425, 1060, 1060)", UnityHost.draws[0]);
        Assert.Equal(3, CrossCache.Instance.GetTexture2D(image).bytes.Length);

        // (5, 5) lies outside the drawn area, so the ad stays and no store URL opens.
        Click(5, 5);
        Assert.Single(UnityHost.draws);
        Assert.DoesNotContain("OpenURL", Log);

        Click(500, 900);
        Frames(1);
        Assert.Contains("OpenURL https://store.test/app", Log);
        Assert.Empty(UnityHost.draws);
    }

    [Fact]
    public void ACachedImageIsShownWithoutADownload()
    {
        string image = Path.GetTempFileName();
        Start();
        CrossPromotionManager.Instance.ShowInterstitial(image, "https://store.test/first");
        RunUntil(() => CrossCache.Instance.HasTexture2D(image));
        // With the file deleted, the second show can succeed only from CrossCache.
        File.Delete(image);

        CrossPromotionManager.Instance.ShowInterstitial(image, "https://store.test/second");

        Assert.Equal("https://store.test/second", CrossPromotionManager.Instance.curUrlStore);
        Assert.Same(CrossCache.Instance.GetTexture2D(image), CrossPromotionManager.Instance.curTexture2D);
        // Each ShowInterstitial call made its own CrossInterstitial object, so there are two after
        // two calls.
        Assert.Equal(2, UnityHost.Objects.Count(o => o.GetComponent<CrossInterstitial>() != null));
    }

    [Fact]
    public void AFailedDownloadIsNeitherCachedNorShownSoTheNextShowDownloadsAgain()
    {
        // A random name in the temp folder with no file behind it, so the first load has to fail.
        string image = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Start();
        bool loaded = false, finished = false;
        IEnumerator Load()
        {
            yield return CrossCache.Instance.LoadTexture2D(image, texture => loaded = true);
            finished = true;
        }
        // Load needs a MonoBehaviour to run on, so it is started on the "net" object's
        // NetMonobehavior.
        Find("net").GetComponent<NetMonobehavior>().StartCoroutine(Load());
        RunUntil(() => finished);
        Assert.False(loaded);
        Assert.False(CrossCache.Instance.HasTexture2D(image));

        // The file exists now. The failure was not cached, so this show has to download it.
        File.WriteAllBytes(image, new byte[] { 1, 2, 3 });
        CrossPromotionManager.Instance.ShowInterstitial(image, "https://store.test/app");
        RunUntil(() => UnityHost.draws.Count == 1);
        Assert.Equal(3, CrossPromotionManager.Instance.curTexture2D.bytes.Length);
    }

    /// <summary>
    /// Holds the button down for exactly one frame, then releases it.
    /// </summary>
    static void Click(float x, float y)
    {
        UnityHost.mousePosition = new Vector2(x, y);
        UnityHost.mouseButton = true;
        Frames(1);
        UnityHost.mouseButton = false;
    }
}

public class LeaderboardTests : GameTest
{
    [Fact]
    public void ALeaderboardFromTheServerReplacesOrExtendsItsList()
    {
        StartLoggedIn();

        // isRefresh 1 replaces the list for board type 1 and isRefresh 0 appends to it; rank1
        // shows type 1. No type 0 board is ever sent, so rank0 stays empty.
        server.Send("leaderboard", "{\"leaderboard\":{\"type\":1,\"players\":[{\"ranking\":1,\"name\":\"Ann\"},{\"ranking\":2,\"name\":\"Bo\"}]},\"isRefresh\":1}");
        RunUntil(() => TextOf("rank1") == "1. Ann, 2. Bo");
        server.Send("leaderboard", "{\"leaderboard\":{\"type\":1,\"players\":[{\"ranking\":3,\"name\":\"Cy\"}]},\"isRefresh\":0}");
        RunUntil(() => TextOf("rank1") == "1. Ann, 2. Bo, 3. Cy");
        server.Send("leaderboard", "{\"leaderboard\":{\"type\":1,\"players\":[{\"ranking\":1,\"name\":\"Di\"}]},\"isRefresh\":1}");
        RunUntil(() => TextOf("rank1") == "1. Di");

        Assert.Equal(string.Empty, TextOf("rank0"));
    }
}
