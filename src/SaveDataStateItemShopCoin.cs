using UnityEngine;

[System.Serializable]
public class StateItemShopCoin
{
    public bool[] canBuyItem;
}

/// <summary>
/// Description: Class [SaveDataStateItemShopCoin] saves which items of the coin shop can still be
/// bought
/// </summary>
public class SaveDataStateItemShopCoin
{
    public const string STATE_ITEM_SHOP_COIN = "state_item_shop_coin";
    public const int NUMBER_ITEM = 6;

    public static StateItemShopCoin stateItemShopCoin;

    public static void InitData()
    {
        stateItemShopCoin = new StateItemShopCoin();
        stateItemShopCoin.canBuyItem = new bool[NUMBER_ITEM];
        for (int i = 0; i < NUMBER_ITEM; i++)
        {
            stateItemShopCoin.canBuyItem[i] = true;
        }
    }

    public static void SaveData()
    {
        PlayerPrefs.SetString(STATE_ITEM_SHOP_COIN, JsonUtility.ToJson(stateItemShopCoin));
    }
}
