/*
 * Keeps the Boss Mode levels in a static container. LoadData fills it from the JSON under one
 * PlayerPrefs key, or with NUMBER_LEVEL_BOSS fresh entries when nothing is stored, and SaveData
 * writes it back. LoadData or InitData must run before dataLevelBossMode is used, and changes stay
 * in memory until SaveData.
 */
using UnityEngine;

/// <summary>
/// One level of Boss Mode as it is saved.
/// </summary>
[System.Serializable]
public class DataLevelBossMode
{
    public bool isPassed;
    public int highScore;
}

[System.Serializable]
public class DataLevelBossModeContainer
{
    public DataLevelBossMode[] dataLevelBossModes;
}

/// <summary>
/// Description: Class [SaveDataLevelBossMode] saves the levels of Boss Mode as JSON
/// </summary>
public class SaveDataLevelBossMode
{
    public const string DATA_LEVEL_BOSS_MODE = "data_level_boss_mode";
    public const int NUMBER_LEVEL_BOSS = 20;

    public static DataLevelBossModeContainer dataLevelBossMode;

    public static void InitData()
    {
        dataLevelBossMode = new DataLevelBossModeContainer();
        dataLevelBossMode.dataLevelBossModes = new DataLevelBossMode[NUMBER_LEVEL_BOSS];
        for (int i = 0; i < NUMBER_LEVEL_BOSS; i++)
        {
            dataLevelBossMode.dataLevelBossModes[i] = new DataLevelBossMode();
        }
    }

    public static void LoadData()
    {
        string json = PlayerPrefs.GetString(DATA_LEVEL_BOSS_MODE, string.Empty);
        if (json == string.Empty)
        {
            InitData();
        }
        else
        {
            // Saved JSON is taken as it is, so the array has the length that was stored rather
            // than a fixed 20.
            dataLevelBossMode = JsonUtility.FromJson<DataLevelBossModeContainer>(json);
        }
    }

    public static void SaveData()
    {
        PlayerPrefs.SetString(DATA_LEVEL_BOSS_MODE, JsonUtility.ToJson(dataLevelBossMode));
    }
}
