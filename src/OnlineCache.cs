/*
 * Static holder for online identity and score values. Each property reads and writes PlayerPrefs
 * directly under its key constant, so values persist across runs and default to an empty string or
 * 0 when unset. Only isLoged lives in memory. LevelValueDecode splits a packed long into six
 * three-digit numbers.
 */
using UnityEngine;

/// <summary>
/// Description: Class [OnlineCache] contents all stuff data (not need to save where) in Online
/// </summary>
public class OnlineCache
{
    public const string ONLINE_CODE = "online_code";
    public const string ONLINE_NAME = "online_name";
    public const string ONLINE_COUNTRY = "online_country";
    public const string ONLINE_FACEBOOKID = "online_facebookId";
    public const string ONLINE_AVATAR = "online_avatar";
    public const string ONLINE_ENDLESS = "online_endless";
    public const string ONLINE_TOKEN = "online_token";
    public const string ONLINE_RANKING = "online_ranking";
    public const string ONLINE_SCORE = "online_score";
    public const string ONLINE_SCORELOCAL = "online_scorelocal";
    public const string ONLINE_ACCESSTOKEN_FACEBOOK = "online_access_token_facebook";

    public static string AccessTokenFacebook
    {
        get { return PlayerPrefs.GetString(ONLINE_ACCESSTOKEN_FACEBOOK, string.Empty); }

        set { PlayerPrefs.SetString(ONLINE_ACCESSTOKEN_FACEBOOK, value); }
    }

    public static string Token
    {
        get { return PlayerPrefs.GetString(ONLINE_TOKEN, string.Empty); }

        set { PlayerPrefs.SetString(ONLINE_TOKEN, value); }
    }

    public static string Name
    {
        get { return PlayerPrefs.GetString(ONLINE_NAME, string.Empty); }

        set { PlayerPrefs.SetString(ONLINE_NAME, value); }
    }

    public static string Code
    {
        get { return PlayerPrefs.GetString(ONLINE_CODE, string.Empty); }

        set { PlayerPrefs.SetString(ONLINE_CODE, value); }
    }

    public static string Country
    {
        get { return PlayerPrefs.GetString(ONLINE_COUNTRY, string.Empty); }

        set { PlayerPrefs.SetString(ONLINE_COUNTRY, value); }
    }

    public static string FacebookId
    {
        get { return PlayerPrefs.GetString(ONLINE_FACEBOOKID, string.Empty); }

        set { PlayerPrefs.SetString(ONLINE_FACEBOOKID, value); }
    }

    public static string Avatar
    {
        get { return PlayerPrefs.GetString(ONLINE_AVATAR, string.Empty); }
        set { PlayerPrefs.SetString(ONLINE_AVATAR, value); }
    }

    /// <summary>
    /// PlayerPrefs has no long setter, so the value is stored as text and parsed back. The getter
    /// throws if the stored text is not a number.
    /// </summary>
    public static long EndLess
    {
        get { return long.Parse(PlayerPrefs.GetString(ONLINE_ENDLESS, "0")); }

        set { PlayerPrefs.SetString(ONLINE_ENDLESS, string.Empty + value); }
    }

    public static int Ranking
    {
        get { return PlayerPrefs.GetInt(ONLINE_RANKING, 0); }

        set { PlayerPrefs.SetInt(ONLINE_RANKING, value); }
    }

    public static int Score
    {
        get { return PlayerPrefs.GetInt(ONLINE_SCORE, 0); }

        set { PlayerPrefs.SetInt(ONLINE_SCORE, value); }
    }

    public static int ScoreLocal
    {
        get { return PlayerPrefs.GetInt(ONLINE_SCORELOCAL, 0); }
        set { PlayerPrefs.SetInt(ONLINE_SCORELOCAL, value); }
    }

    /// <summary>
    /// Not stored in PlayerPrefs, so it starts false on each run. SCGetToken and SCValidateToken
    /// set it to true, and CSMessage.Send checks it.
    /// </summary>
    public static bool isLoged = false;

    /// <summary>
    /// The value is padded to 18 digits and cut into six groups of three, so it should be
    /// non-negative with at most 18 digits. Example: 1002003 becomes "000000000001002003", which
    /// decodes to [0,0,0,1,2,3].
    /// </summary>
    public static int[] LevelValueDecode(long levelValue)
    {
        int[] decode = new int[6];
        string value = levelValue.ToString().PadLeft(18, '0');

        for (int i = 0; i < 6; i++)
        {
            decode[i] = int.Parse(value.Substring(3 * i, 3));
        }

        return decode;
    }
}
