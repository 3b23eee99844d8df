/*
 * Wraps PlayerPrefs in static getters and setters, one pair for each saved value, each keyed by
 * one of the string constants, so the values live in the device store and not in the class.
 * Numbers are stored as ints, and flags as ints where 1 means true. Times and other text are
 * stored as strings. Each read passes its own default, which is what a device that never wrote the
 * key gets back. Values kept per plane or drone use the key plus an underscore and the enum
 * value's text, while the equipped choices store the enum's number.
 */
using UnityEngine;

/// <summary>
/// Description: Class [CacheGame] contents all data of the game saved on this device
/// </summary>
public class CacheGame
{
    /// <summary>
    /// These strings are the keys in the device store. Changing one leaves values saved under the
    /// old string unread, and two constants that share a string would overwrite each other.
    /// </summary>
    public const string COINS = "coins";
    public const string GEMS = "gems";
    public const string MAX_LEVEL = "max_level";
    public const string MAX_LEVEL_BOSS = "max_level_boss";
    public const string TOTAL_ENERGY = "total_energy";
    public const string NUMBER_SKILL_PLANE = "number_skill_plane";
    public const string NUMBER_CARD_ALL_PLANE = "number_card_all_plane";
    public const string NUMBER_CARD_ALL_DRONE = "number_card_all_drone";
    public const string PLANE_EQUIP = "plane_equip";
    public const string DRONE_LEFT_EQUIP = "drone_left_equip";
    public const string DRONE_RIGHT_EQUIP = "drone_right_equip";
    /// <summary>
    /// From LEVEL_PLANE to NUMBER_UPGRADE_DRONE the keys are prefixes, completed for each plane or
    /// drone by the accessors below, for example level_plane_ followed by the plane's name.
    /// </summary>
    public const string LEVEL_PLANE = "level_plane";
    public const string RANK_PLANE = "rank_plane";
    public const string UNLOCK_PLANE = "unlock_plane";
    public const string OWNED_PLANE = "owned_plane";
    public const string NUMBER_CARD_PLANE = "number_card_plane";
    public const string NUMBER_BACK_UP_PLANE = "number_back_up_plane";
    public const string LEVEL_DRONE = "level_drone";
    public const string RANK_DRONE = "rank_drone";
    public const string OWNED_DRONE = "owned_drone";
    public const string NUMBER_CARD_DRONE = "number_card_drone";
    public const string NUMBER_UPGRADE_DRONE = "number_upgrade_drone";
    /// <summary>
    /// Item counts, read with a default of 0 on a new device.
    /// </summary>
    public const string NUMBER_ITEM_POWER_UP_BULLET5 = "number_item_power_up_bullet5";
    public const string NUMBER_ITEM_POWER_UP_BULLET10 = "number_item_power_up_bullet10";
    public const string NUMBER_ITEM_POWER_HEART = "number_item_power_heart";
    public const string NUMBER_ITEM_POWER_SHIELD = "number_item_power_shield";
    public const string NUMBER_BUY_ENERGY1 = "number_buy_energy1";
    public const string NUMBER_WATCH_VIDEO_GET_ENERGY = "number_watch_video_get_energy";
    public const string NUMBER_GEM_PURCHASED = "number_gem_purchased";
    public const string KEY_SUPER_RIZE = "key_super_rize";
    public const string SECOND_RECOVERY_ENERGY = "second_recovery_energy";
    public const string NUMBER_RESET_SHOP_COIN_ITEM = "number_reset_shop_coin_item";
    public const string TIME_LEFT_FREE_BOX = "time_left_free_box";
    public const string NUMBER_DAY_COLLECT_GIFT = "number_day_collect_gift";
    public const string CURRENT_ID_PLANE_IN_DAILY_GIFT = "current_id_plane_in_daily_gift";
    public const string CURRENT_ID_DRONE_IN_DAILY_GIFT = "current_id_drone_in_daily_gift";
    public const string HIGHEST_WAVE_ENDLESS_MODE = "highest_wave_endless_mode";
    public const string HIGHEST_SCORE_ENDLESS_MODE = "highest_score_endless_mode";
    public const string REWARD_ONE_TIME_ENDLESS_MODE_COLLECTED = "reward_one_time_endless_mode_collected";
    public const string NUMBER_PLAY_ENDLESS_MODE_IN_DAY = "number_play_endless_mode_in_day";
    public const string NUMBER_WATCH_VIDEO_TO_GET_FREE_GIFT_IN_DAY = "number_watch_video_to_get_free_gift_in_day";
    public const string TOTAL_SECOND_COUNT_DOWN_FREE_GIFT = "total_second_count_down_free_gift";
    /// <summary>
    /// Flags, stored through the bool properties as 1 or 0.
    /// </summary>
    public const string IS_COMPLETE_TUTORIAL_SCENE_SELECT_LEVEL = "is_complete_tutorial_scene_select_level";
    public const string IS_COMPLETE_TUTORIAL_SCENE_HOME = "is_complete_tutorial_scene_home";
    public const string IS_DISABLE_STARTER_PACK = "is_disable_starter_pack";
    public const string IS_PURCHASE_STARTER_PACK = "is_purchase_starter_pack";
    public const string IS_PURCHASE_PREMIUM_PACK = "is_purchase_premium_pack";
    public const string IS_REMOVE_ADS = "is_remove_ads";
    public const string CAN_COLLECT_DAILY_GIFT = "can_collect_daily_gift";
    public const string IS_OPEN_SHOP_ITEM_COIN = "is_open_shop_item_coin";
    /// <summary>
    /// Times are kept as text. The properties pass the string through unchanged, so its format is
    /// whatever the callers write.
    /// </summary>
    public const string LAST_TIME_QUIT_GAME = "last_time_quit_game";
    public const string FIRST_TIME_INIT_GAME = "first_time_init_game";
    public const string END_TIME_PREMIUM_PACK = "end_time_premium_pack";
    public const string END_TIME_STARTER_PACK = "end_time_starter_pack";
    public const string END_TIME_EVENT_NOEL = "end_time_event_noel";
    /// <summary>
    /// The Noel level data is one string, written and read whole.
    /// </summary>
    public const string DATA_LEVEL_NOEL = "data_level_noel";

    /// <summary>
    /// Each int property reads with a default of 0 and writes the value as given, with no check of
    /// range or sign.
    /// </summary>
    public static int NumberItemPowerUpBullet5
    {
        get { return PlayerPrefs.GetInt(NUMBER_ITEM_POWER_UP_BULLET5, 0); }

        set { PlayerPrefs.SetInt(NUMBER_ITEM_POWER_UP_BULLET5, value); }
    }

    public static int NumberItemPowerUpBullet10
    {
        get { return PlayerPrefs.GetInt(NUMBER_ITEM_POWER_UP_BULLET10, 0); }

        set { PlayerPrefs.SetInt(NUMBER_ITEM_POWER_UP_BULLET10, value); }
    }

    public static int NumberItemPowerHeart
    {
        get { return PlayerPrefs.GetInt(NUMBER_ITEM_POWER_HEART, 0); }

        set { PlayerPrefs.SetInt(NUMBER_ITEM_POWER_HEART, value); }
    }

    public static int NumberItemPowerShield
    {
        get { return PlayerPrefs.GetInt(NUMBER_ITEM_POWER_SHIELD, 0); }

        set { PlayerPrefs.SetInt(NUMBER_ITEM_POWER_SHIELD, value); }
    }

    public static int NumberBuyEnergy1
    {
        get { return PlayerPrefs.GetInt(NUMBER_BUY_ENERGY1, 0); }

        set { PlayerPrefs.SetInt(NUMBER_BUY_ENERGY1, value); }
    }

    public static int NumberWatchVideoGetEnergy
    {
        get { return PlayerPrefs.GetInt(NUMBER_WATCH_VIDEO_GET_ENERGY, 0); }

        set { PlayerPrefs.SetInt(NUMBER_WATCH_VIDEO_GET_ENERGY, value); }
    }

    public static int NumberGemPurchased
    {
        get { return PlayerPrefs.GetInt(NUMBER_GEM_PURCHASED, 0); }

        set { PlayerPrefs.SetInt(NUMBER_GEM_PURCHASED, value); }
    }

    /// <summary>
    /// Same pattern: the number under key_super_rize defaults to 0.
    /// </summary>
    public static int KeySuperRize
    {
        get { return PlayerPrefs.GetInt(KEY_SUPER_RIZE, 0); }

        set { PlayerPrefs.SetInt(KEY_SUPER_RIZE, value); }
    }

    /// <summary>
    /// A count stored as a plain int. This class only reads and writes it and does not change it
    /// over time.
    /// </summary>
    public static int SecondRecoveryEnergy
    {
        get { return PlayerPrefs.GetInt(SECOND_RECOVERY_ENERGY, 0); }

        set { PlayerPrefs.SetInt(SECOND_RECOVERY_ENERGY, value); }
    }

    public static int NumberResetShopCoinItem
    {
        get { return PlayerPrefs.GetInt(NUMBER_RESET_SHOP_COIN_ITEM, 0); }

        set { PlayerPrefs.SetInt(NUMBER_RESET_SHOP_COIN_ITEM, value); }
    }

    /// <summary>
    /// Also a plain int, defaulting to 0. Whatever counts it down must write the new value back
    /// through the setter.
    /// </summary>
    public static int TimeLeftFreeBox
    {
        get { return PlayerPrefs.GetInt(TIME_LEFT_FREE_BOX, 0); }

        set { PlayerPrefs.SetInt(TIME_LEFT_FREE_BOX, value); }
    }

    public static int NumberDayCollectGift
    {
        get { return PlayerPrefs.GetInt(NUMBER_DAY_COLLECT_GIFT, 0); }

        set { PlayerPrefs.SetInt(NUMBER_DAY_COLLECT_GIFT, value); }
    }

    public static int CurrentIDPlaneInDailyGift
    {
        get { return PlayerPrefs.GetInt(CURRENT_ID_PLANE_IN_DAILY_GIFT, 0); }

        set { PlayerPrefs.SetInt(CURRENT_ID_PLANE_IN_DAILY_GIFT, value); }
    }

    public static int CurrentIDDroneInDailyGift
    {
        get { return PlayerPrefs.GetInt(CURRENT_ID_DRONE_IN_DAILY_GIFT, 0); }

        set { PlayerPrefs.SetInt(CURRENT_ID_DRONE_IN_DAILY_GIFT, value); }
    }

    public static int HighestWaveEndlessMode
    {
        get { return PlayerPrefs.GetInt(HIGHEST_WAVE_ENDLESS_MODE, 0); }

        set { PlayerPrefs.SetInt(HIGHEST_WAVE_ENDLESS_MODE, value); }
    }

    public static int HighestScoreEndlessMode
    {
        get { return PlayerPrefs.GetInt(HIGHEST_SCORE_ENDLESS_MODE, 0); }

        set { PlayerPrefs.SetInt(HIGHEST_SCORE_ENDLESS_MODE, value); }
    }

    public static int RewardOneTimeEndlessModeCollected
    {
        get { return PlayerPrefs.GetInt(REWARD_ONE_TIME_ENDLESS_MODE_COLLECTED, 0); }

        set { PlayerPrefs.SetInt(REWARD_ONE_TIME_ENDLESS_MODE_COLLECTED, value); }
    }

    public static int NumberPlayEndlessModeInDay
    {
        get { return PlayerPrefs.GetInt(NUMBER_PLAY_ENDLESS_MODE_IN_DAY, 0); }

        set { PlayerPrefs.SetInt(NUMBER_PLAY_ENDLESS_MODE_IN_DAY, value); }
    }

    public static int NumberWatchVideoToGetFreeGiftInDay
    {
        get { return PlayerPrefs.GetInt(NUMBER_WATCH_VIDEO_TO_GET_FREE_GIFT_IN_DAY, 0); }

        set { PlayerPrefs.SetInt(NUMBER_WATCH_VIDEO_TO_GET_FREE_GIFT_IN_DAY, value); }
    }

    public static int TotalSecondCountDownFreeGift
    {
        get { return PlayerPrefs.GetInt(TOTAL_SECOND_COUNT_DOWN_FREE_GIFT, 0); }

        set { PlayerPrefs.SetInt(TOTAL_SECOND_COUNT_DOWN_FREE_GIFT, value); }
    }

    /// <summary>
    /// A stored 1 reads as true. A 0, a missing key or any other number, such as 2, reads as false.
    /// </summary>
    public static bool IsCompleteTutorialSceneSelectLevel
    {
        get { return PlayerPrefs.GetInt(IS_COMPLETE_TUTORIAL_SCENE_SELECT_LEVEL, 0) == 1; }

        // Writes 1 for true and 0 for false, so a flag set to false stays saved as 0 and is not
        // removed.
        set { PlayerPrefs.SetInt(IS_COMPLETE_TUTORIAL_SCENE_SELECT_LEVEL, value ? 1 : 0); }
    }

    public static bool IsCompleteTutorialSceneHome
    {
        get { return PlayerPrefs.GetInt(IS_COMPLETE_TUTORIAL_SCENE_HOME, 0) == 1; }

        set { PlayerPrefs.SetInt(IS_COMPLETE_TUTORIAL_SCENE_HOME, value ? 1 : 0); }
    }

    public static bool IsDisableStarterPack
    {
        get { return PlayerPrefs.GetInt(IS_DISABLE_STARTER_PACK, 0) == 1; }

        set { PlayerPrefs.SetInt(IS_DISABLE_STARTER_PACK, value ? 1 : 0); }
    }

    public static bool IsPurchaseStarterPack
    {
        get { return PlayerPrefs.GetInt(IS_PURCHASE_STARTER_PACK, 0) == 1; }

        set { PlayerPrefs.SetInt(IS_PURCHASE_STARTER_PACK, value ? 1 : 0); }
    }

    public static bool IsPurchasePremiumPack
    {
        get { return PlayerPrefs.GetInt(IS_PURCHASE_PREMIUM_PACK, 0) == 1; }

        set { PlayerPrefs.SetInt(IS_PURCHASE_PREMIUM_PACK, value ? 1 : 0); }
    }

    public static bool IsRemoveAds
    {
        get { return PlayerPrefs.GetInt(IS_REMOVE_ADS, 0) == 1; }

        set { PlayerPrefs.SetInt(IS_REMOVE_ADS, value ? 1 : 0); }
    }

    /// <summary>
    /// Defaults to false, so a new device reads no collectable gift until some code sets this to
    /// true.
    /// </summary>
    public static bool CanCollectDailyGift
    {
        get { return PlayerPrefs.GetInt(CAN_COLLECT_DAILY_GIFT, 0) == 1; }

        set { PlayerPrefs.SetInt(CAN_COLLECT_DAILY_GIFT, value ? 1 : 0); }
    }

    public static bool IsOpenShopItemCoin
    {
        get { return PlayerPrefs.GetInt(IS_OPEN_SHOP_ITEM_COIN, 0) == 1; }

        set { PlayerPrefs.SetInt(IS_OPEN_SHOP_ITEM_COIN, value ? 1 : 0); }
    }

    /// <summary>
    /// An unset key reads back as string.Empty, not null, so callers that parse the time must
    /// handle that case.
    /// </summary>
    public static string LastTimeQuitGame
    {
        get { return PlayerPrefs.GetString(LAST_TIME_QUIT_GAME, string.Empty); }

        set { PlayerPrefs.SetString(LAST_TIME_QUIT_GAME, value); }
    }

    public static string FirstTimeInitGame
    {
        get { return PlayerPrefs.GetString(FIRST_TIME_INIT_GAME, string.Empty); }

        set { PlayerPrefs.SetString(FIRST_TIME_INIT_GAME, value); }
    }

    public static string EndTimePremiumPack
    {
        get { return PlayerPrefs.GetString(END_TIME_PREMIUM_PACK, string.Empty); }

        set { PlayerPrefs.SetString(END_TIME_PREMIUM_PACK, value); }
    }

    public static string EndTimeStarterPack
    {
        get { return PlayerPrefs.GetString(END_TIME_STARTER_PACK, string.Empty); }

        set { PlayerPrefs.SetString(END_TIME_STARTER_PACK, value); }
    }

    /// <summary>
    /// The end of the Noel event, saved as text with the same empty default as the other times.
    /// </summary>
    public static string EndTimeEventNoel
    {
        get { return PlayerPrefs.GetString(END_TIME_EVENT_NOEL, string.Empty); }

        set { PlayerPrefs.SetString(END_TIME_EVENT_NOEL, value); }
    }

    /// <summary>
    /// The Noel level data as one string. It is written whole, so any change to one part needs the
    /// full string rebuilt first.
    /// </summary>
    public static string DataLevelNoel
    {
        get { return PlayerPrefs.GetString(DATA_LEVEL_NOEL, string.Empty); }

        set { PlayerPrefs.SetString(DATA_LEVEL_NOEL, value); }
    }

    /// <summary>
    /// Coins default to 0 on a new device.
    /// </summary>
    public static int GetCoins()
    {
        return PlayerPrefs.GetInt(COINS, 0);
    }

    public static void SetCoins(int value)
    {
        PlayerPrefs.SetInt(COINS, value);
    }

    /// <summary>
    /// Reads, adds and writes back. With 120 coins, AddCoins(-50) stores 70 and AddCoins(-200)
    /// stores -80, since nothing clamps the sum.
    /// </summary>
    public static void AddCoins(int value)
    {
        SetCoins(GetCoins() + value);
    }

    public static int GetGems()
    {
        return PlayerPrefs.GetInt(GEMS, 0);
    }

    public static void SetGems(int value)
    {
        PlayerPrefs.SetInt(GEMS, value);
    }

    /// <summary>
    /// Works like AddCoins, for gems, including negative values.
    /// </summary>
    public static void AddGems(int value)
    {
        SetGems(GetGems() + value);
    }

    /// <summary>
    /// Unlike most ints here, the default is 1, so a new device reports level 1 as its highest.
    /// </summary>
    public static int GetMaxLevel()
    {
        return PlayerPrefs.GetInt(MAX_LEVEL, 1);
    }

    public static void SetMaxLevel(int value)
    {
        PlayerPrefs.SetInt(MAX_LEVEL, value);
    }

    /// <summary>
    /// The highest boss level also defaults to 1.
    /// </summary>
    public static int GetMaxLevelBoss()
    {
        return PlayerPrefs.GetInt(MAX_LEVEL_BOSS, 1);
    }

    public static void SetMaxLevelBoss(int value)
    {
        PlayerPrefs.SetInt(MAX_LEVEL_BOSS, value);
    }

    public static int GetTotalEnergy()
    {
        return PlayerPrefs.GetInt(TOTAL_ENERGY, 0);
    }

    public static void SetTotalEnergy(int value)
    {
        PlayerPrefs.SetInt(TOTAL_ENERGY, value);
    }

    public static int GetNumberSkillPlane()
    {
        return PlayerPrefs.GetInt(NUMBER_SKILL_PLANE, 0);
    }

    public static void SetNumberSkillPlane(int value)
    {
        PlayerPrefs.SetInt(NUMBER_SKILL_PLANE, value);
    }

    /// <summary>
    /// Reads number_card_all_plane, the same key that SetNumberCardAllPlane writes.
    /// </summary>
    public static int GetTotalCardAllPlane()
    {
        return PlayerPrefs.GetInt(NUMBER_CARD_ALL_PLANE, 0);
    }

    public static void SetNumberCardAllPlane(int value)
    {
        PlayerPrefs.SetInt(NUMBER_CARD_ALL_PLANE, value);
    }

    /// <summary>
    /// Read, add and write back, with no limit, as in AddCoins.
    /// </summary>
    public static void AddCardAllPlane(int value)
    {
        SetNumberCardAllPlane(GetTotalCardAllPlane() + value);
    }

    public static int GetTotalCardAllDrone()
    {
        return PlayerPrefs.GetInt(NUMBER_CARD_ALL_DRONE, 0);
    }

    public static void SetNumberCardAllDrone(int value)
    {
        PlayerPrefs.SetInt(NUMBER_CARD_ALL_DRONE, value);
    }

    /// <summary>
    /// Same read, add and write for the shared drone card count.
    /// </summary>
    public static void AddCardAllDrone(int value)
    {
        SetNumberCardAllDrone(GetTotalCardAllDrone() + value);
    }

    /// <summary>
    /// Returns the stored number and not the enum. A new device gets 0, the Plane member whose
    /// value is 0.
    /// </summary>
    public static int GetPlaneEquiped()
    {
        return PlayerPrefs.GetInt(PLANE_EQUIP, 0);
    }

    public static void SetPlaneEquip(GameContext.Plane plane)
    {
        // Stores the enum's number, so reordering or renumbering Plane members changes which plane
        // a saved value points to.
        PlayerPrefs.SetInt(PLANE_EQUIP, (int)plane);
    }

    public static int GetDroneLeftEquiped()
    {
        return PlayerPrefs.GetInt(DRONE_LEFT_EQUIP, 0);
    }

    public static void SetDroneLeftEquip(GameContext.Drone drone)
    {
        // The left and right drone slots use separate keys and store the Drone number in the same
        // way as the plane.
        PlayerPrefs.SetInt(DRONE_LEFT_EQUIP, (int)drone);
    }

    public static int GetDroneRightEquiped()
    {
        return PlayerPrefs.GetInt(DRONE_RIGHT_EQUIP, 0);
    }

    public static void SetDroneRightEquip(GameContext.Drone drone)
    {
        PlayerPrefs.SetInt(DRONE_RIGHT_EQUIP, (int)drone);
    }

    /// <summary>
    /// The key is level_plane_ plus the member's name, so renaming a Plane member loses its saved
    /// level while renumbering it does not. The default level is 1.
    /// </summary>
    public static int GetLevelPlane(GameContext.Plane plane)
    {
        return PlayerPrefs.GetInt(LEVEL_PLANE + "_" + plane, 1);
    }

    public static void SetLevelPlane(GameContext.Plane plane, int value)
    {
        PlayerPrefs.SetInt(LEVEL_PLANE + "_" + plane, value);
    }

    public static string GetRankPlane(GameContext.Plane plane)
    {
        // The rank is saved as text and defaults to the name of Rank.C. SetRankPlane accepts any
        // string, so reading it back as a Rank depends on callers writing a valid rank name.
        return PlayerPrefs.GetString(RANK_PLANE + "_" + plane, GameContext.Rank.C.ToString());
    }

    public static void SetRankPlane(GameContext.Plane plane, string rank)
    {
        PlayerPrefs.SetString(RANK_PLANE + "_" + plane, rank);
    }

    public static bool IsUnlockPlane(GameContext.Plane plane)
    {
        return PlayerPrefs.GetInt(UNLOCK_PLANE + "_" + plane, 0) == 1;
    }

    /// <summary>
    /// Writes only 1. No method in this class clears the key, so an unlocked plane reads as
    /// unlocked from then on.
    /// </summary>
    public static void SetUnlockPlane(GameContext.Plane plane)
    {
        PlayerPrefs.SetInt(UNLOCK_PLANE + "_" + plane, 1);
    }

    public static bool IsOwnedPlane(GameContext.Plane plane)
    {
        return PlayerPrefs.GetInt(OWNED_PLANE + "_" + plane, 0) == 1;
    }

    /// <summary>
    /// Ownership is set the same way: once written, it reads as true for that plane's key.
    /// </summary>
    public static void SetOwnedPlane(GameContext.Plane plane)
    {
        PlayerPrefs.SetInt(OWNED_PLANE + "_" + plane, 1);
    }

    /// <summary>
    /// Card count for one plane, keyed by name, defaulting to 0.
    /// </summary>
    public static int GetNumberCardPlane(GameContext.Plane plane)
    {
        return PlayerPrefs.GetInt(NUMBER_CARD_PLANE + "_" + plane, 0);
    }

    public static void SetNumberCardPlane(GameContext.Plane plane, int value)
    {
        PlayerPrefs.SetInt(NUMBER_CARD_PLANE + "_" + plane, value);
    }

    /// <summary>
    /// Drone levels, like plane levels, default to 1 and are keyed by the drone's name.
    /// </summary>
    public static int GetLevelDrone(GameContext.Drone drone)
    {
        return PlayerPrefs.GetInt(LEVEL_DRONE + "_" + drone, 1);
    }

    public static void SetLevelDrone(GameContext.Drone drone, int value)
    {
        PlayerPrefs.SetInt(LEVEL_DRONE + "_" + drone, value);
    }

    public static string GetRankDrone(GameContext.Drone drone)
    {
        // Drone rank, stored as text with the name of Rank.C as its default.
        return PlayerPrefs.GetString(RANK_DRONE + "_" + drone, GameContext.Rank.C.ToString());
    }

    public static void SetRankDrone(GameContext.Drone drone, string rank)
    {
        PlayerPrefs.SetString(RANK_DRONE + "_" + drone, rank);
    }

    public static bool IsOwnedDrone(GameContext.Drone drone)
    {
        return PlayerPrefs.GetInt(OWNED_DRONE + "_" + drone, 0) == 1;
    }

    /// <summary>
    /// Writes only 1 for the drone's owned key.
    /// </summary>
    public static void SetOwnedDrone(GameContext.Drone drone)
    {
        PlayerPrefs.SetInt(OWNED_DRONE + "_" + drone, 1);
    }

    public static int GetNumberCardDrone(GameContext.Drone drone)
    {
        return PlayerPrefs.GetInt(NUMBER_CARD_DRONE + "_" + drone, 0);
    }

    public static void SetNumberCardDrone(GameContext.Drone drone, int value)
    {
        PlayerPrefs.SetInt(NUMBER_CARD_DRONE + "_" + drone, value);
    }

    /// <summary>
    /// Keyed by the plane's name, with a default of 0 when nothing has written it.
    /// </summary>
    public static int GetNumberBackUpPlane(GameContext.Plane plane)
    {
        return PlayerPrefs.GetInt(NUMBER_BACK_UP_PLANE + "_" + plane, 0);
    }

    /// <summary>
    /// Keyed by the drone's name, with a default of 0.
    /// </summary>
    public static int GetNumberUpgradeDrone(GameContext.Drone drone)
    {
        return PlayerPrefs.GetInt(NUMBER_UPGRADE_DRONE + "_" + drone, 0);
    }
}
