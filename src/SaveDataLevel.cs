/*
 * Keeps the campaign's levels as one JSON string in PlayerPrefs: LoadData fills the static
 * container from it, or builds blank levels when nothing is stored, and SaveData writes a given
 * container back.
 */
using UnityEngine;

/// <summary>
/// One level of the campaign as it is saved.
/// </summary>
[System.Serializable]
public class DataLevel
{
    public int numberStar;
    public int highScore;
}

[System.Serializable]
public class DataLevelContainer
{
    public DataLevel[] dataLevels;
}

/// <summary>
/// Description: Class [SaveDataLevel] saves the levels of the campaign as JSON
/// </summary>
public class SaveDataLevel
{
    public const string DATA_LEVEL = "data_level";
    public const int NUMBER_LEVEL = 60;

    public static DataLevelContainer dataLevelContainer;

    public static void InitDataLevel()
    {
        dataLevelContainer = new DataLevelContainer();
        dataLevelContainer.dataLevels = new DataLevel[NUMBER_LEVEL];
        for (int i = 0; i < NUMBER_LEVEL; i++)
        {
            // Each slot gets its own DataLevel with zero stars and score, so a fresh container
            // holds no null entries.
            dataLevelContainer.dataLevels[i] = new DataLevel();
        }
    }

    public static void LoadData()
    {
        string json = PlayerPrefs.GetString(DATA_LEVEL, string.Empty);
        if (json == string.Empty)
        {
            InitDataLevel();
        }
        else
        {
            dataLevelContainer = JsonUtility.FromJson<DataLevelContainer>(json);
        }
    }

    public static void SaveData(DataLevelContainer container)
    {
        // The given container replaces the stored JSON; the static field is left unchanged until
        // LoadData runs again.
        PlayerPrefs.SetString(DATA_LEVEL, JsonUtility.ToJson(container));
    }
}
