/*
 * Groups a player's profile into one object: level data, the plane and drone save records, counts
 * of power-up and heart items, pack purchase state, and a free-gift countdown value.
 */
using System.Collections.Generic;
using UnityEngine;

public class PlayerDataUtil : MonoBehaviour
{
    public class PlayerProfileData
    {
        public List<DataLevel> playerLevel;
        public List<DataPlaneToSave> dataPlaneToSave;
        public List<DataDroneToSave> dataDroneToSave;
        public int numberItemPowerUpBullet3;
        public int numberItemPowerUpBullet5;
        public int numberItemPowerUpBullet10;
        public int numberItemHeart;
        public bool isBuyPremiumPack;
        public string dayLeftPremiumPack;
        public bool isBuyStarterPack;
        public float timeCountDownFreeGift;
    }
}
