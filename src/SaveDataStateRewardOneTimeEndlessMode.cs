/*
 * Holds one claimed flag for each one-time Endless Mode reward in a static wrapper, and SaveData
 * stores it as JSON under one PlayerPrefs key.
 */
using UnityEngine;

[System.Serializable]
public class StateClaimRewards
{
    public bool[] arrStateReward;
}

/// <summary>
/// Description: Class [SaveDataStateRewardOneTimeEndlessMode] saves which one-time rewards of
/// Endless Mode are claimed
/// </summary>
public class SaveDataStateRewardOneTimeEndlessMode
{
    public const string STATE_REWARD_ONE_TIME_ENDLESS_MODE = "state_reward_one_time_endless_mode";
    public const int NUMBER_REWARD = 5;

    public static StateClaimRewards arrStateClaimRewards;

    public static void InitData()
    {
        arrStateClaimRewards = new StateClaimRewards();
        // A new bool array starts all false, so after InitData all 5 rewards are unclaimed.
        arrStateClaimRewards.arrStateReward = new bool[NUMBER_REWARD];
    }

    public static void SaveData()
    {
        PlayerPrefs.SetString(STATE_REWARD_ONE_TIME_ENDLESS_MODE, JsonUtility.ToJson(arrStateClaimRewards));
    }
}
