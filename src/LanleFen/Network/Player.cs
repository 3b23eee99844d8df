/*
 * Player is the serializable profile exchanged with the server, and its static methods copy it to
 * and from the local stores. SyncDataFromServer takes a server Player and a token and writes each
 * field into OnlineCache, CacheGame, DataGame.Current and the SaveData containers, then sets the
 * first-run and tutorial flags as finished. GetCurPlayer runs the reverse path: it reads those
 * same stores, and GetAirCraftInfos and GetDroneInfos build the plane and drone lists. Flags
 * travel as ints where 1 means true, and times travel as long timestamps converted through Utils
 * in both directions.
 */
using System;
using System.Collections.Generic;
using com.ootii.Messages;
using UnityEngine;

namespace LanleFen.Network
{
    /// <summary>
    /// Description: Class [Player] contents all data information of [Player]
    /// </summary>
    [System.Serializable]
    public class Player
    {
        public string code; // code of user using authencation
        public string name;
        public string country;

        public string fbId;
        public int coin;
        public int gem;
        /// <summary>
        /// GetCurPlayer always sends 1 here, and SyncDataFromServer never reads this field back.
        /// </summary>
        public int status;
        public long createDate;
        public long lastUpdate;

        public bool offline;
        
        public int maxLevel; // max level in campaign mode
        public int maxLevelBoss; // max level in Boss Mode

        /// <summary>
        /// Each entry's state is 0, 1 for unlocked, or 2 for unlocked and owned. GetAirCraftInfos
        /// writes these values and SyncDataFromServer reads them.
        /// </summary>
        public List<AirCraftInfo> aircrafts;
        /// <summary>
        /// Drone state uses only 2, meaning owned. Other values still apply rank and level but do
        /// not change ownership.
        /// </summary>
        public List<DroneInfo> drones;
        public string ip;

        public int numCardAirAll; // total number of Card AirCraft
        public int numCardDroneAll; // total number of Card Drone
        public int numEnergy; // total enegry
        public int numSkinAir; // number of Skin aircraft
        public int numUpBullet5; // number of Power Bullet 5
        public int numUpBullet10; // number of Power Bullet 10
        public int numPowerUpHeart; // number of Heart
        public int numPowerUpShield; // number of Shield
        public int numBuyEnergy1; // Số lượng đã mua trong ngày
        public int numWatchVideoGetEnergy; // Số lượng xem video free trong ngày lấy Energy
        public int numGemPurchased; // number of Gem purchased today
        public int numKeySuperPrize; // Total key to super prize
        public int tutorialSceneSelectLevel; // Check complete tutorial in Scene Select Level
        public int tutorialSceneHome; // Check complete tutorial in Scene Home
        /// <summary>
        /// This and the other long time fields below are timestamps. Locally, CacheGame keeps them
        /// in the form produced by Utils.GetTimeFromTimeStamp.
        /// </summary>
        public long lastTimeQuitGame; // Last time user quit the game
        public long firstTimeInitGame; // time first user install the game
        public int secondRecoveryEnergy; // second recovery Energy
        /// <summary>
        /// This and the other int flags use 1 for true. SyncDataFromServer reads any other value,
        /// including 2, as false.
        /// </summary>
        public int isDisableStarterPack; // enable hide and show button makea special offer
        public int isPurchaseStarterPack; // is user purchased Starter Pack
        public int isPurchasePremiumPack; // is user purchased special  pack
        public long endTimeStarterPack; // end time Starter Pack
        public long endTimePremiumPack; // end time Special Offer
        public int numResetShopCoinItem; // number reset time for item shop coin
        /// <summary>
        /// One int per coin shop item, aligned by index with canBuyItem in
        /// SaveDataStateItemShopCoin; 1 means the item can be bought.
        /// </summary>
        public List<int> stateItemShopCoin;
        /// <summary>
        /// Aligned by index with arrStateReward in SaveDataStateRewardOneTimeEndlessMode; 1 maps to
        /// true.
        /// </summary>
        public List<int> stateClaimRewardOneTimeEndlessMode;
        /// <summary>
        /// GetCurPlayer fills this list and listLevelBoss with only the first maxLevel and
        /// maxLevelBoss saved entries, so each count matches its max level when sent.
        /// </summary>
        public List<DataLevel> listLevelCampain; // list data level campaign
        public List<DataLevelBossMode> listLevelBoss; // List data level bosss
        public int isRemoveAds;
        public int timeLeftFreeBox;
        public int numDayCollectGift;
        public int currentIDPlaneInDailyGift;
        public int currentIDDroneInDailyGift;
        public int canCollectDailyGift;
        public int isOpenShopItemCoin;
        public int highestWaveEndlessMode;
        public int highestScoreEndlessMode;
        // Day la 1 bien de luu reward One Time EndlessMode
        public int rewardOneTimeEndlessModeCollected;
        public int numberPlayEndlessModeInDay;
        public int numberWatchVideoToGetFreeGiftInDay;
        public int totalSecondCountDownFreeGift;

        /// <summary>
        /// Equipped plane and drone ids as enum ints. SyncDataFromServer casts them straight back
        /// to GameContext.Plane and GameContext.Drone.
        /// </summary>
        public int currentAirCarft;
        public int currentLeftDrone;
        public int currentRightDrone;
        public int ranking = 1;

        /// <summary>
        /// Hàm để đồng bộ dữ liệu từ server
        /// </summary>
        /// <param name="player"></param>
        /// <param name="token"></param>
        public static void SyncDataFromServer(Player player, string token)
        {
            // The token, code, name and Facebook id are written to PlayerPrefs through the
            // OnlineCache setters. Country is not taken from this player.
            OnlineCache.Token = token;

            OnlineCache.Code = player.code;
            OnlineCache.Name = player.name;
            OnlineCache.FacebookId = player.fbId;

            CacheGame.SetCoins(player.coin);
            CacheGame.SetGems(player.gem);

            // Sử dụng Singleton pattern để đồng bộ hóa toàn bộ data
            DataGame.Current.LoadDataPlane();
            DataGame.Current.LoadDataDrone();

            if (player.aircrafts != null)
            {
                // State 2 unlocks and owns the plane, state 1 only unlocks it, and any other state
                // changes neither flag; rank and level are applied in every case. Example:
                // aircarftID 3, state 1, rank 2, level 5 unlocks plane 3 and sets its rank to 2
                // and its level to 5.
                foreach (var aircarft in player.aircrafts)
                {
                    var plane = (GameContext.Plane) aircarft.aircarftID;
                    var rank = (GameContext.Rank) aircarft.rank;
                    if (aircarft.state == 2)
                    {
                        CacheGame.SetUnlockPlane(plane);
                        CacheGame.SetOwnedPlane(plane);
                    }

                    if (aircarft.state == 1)
                    {
                        CacheGame.SetUnlockPlane(plane);
                    }
                    DataGame.Current.SetRankPlane(plane, rank);
                    CacheGame.SetLevelPlane(plane, aircarft.level);
                }
            }

            if (player.drones != null)
            {
                // Drones have no unlock call. Only state 2 changes anything beyond rank and level,
                // by marking the drone owned.
                foreach (var drone in player.drones)
                {
                    var droneID = (GameContext.Drone) drone.droneID;
                    var rank = (GameContext.Rank) drone.rank;
                    if (drone.state == 2)
                    {
                        CacheGame.SetOwnedDrone(droneID);
                    }
                    DataGame.Current.SetRankDrone(droneID, rank);
                    CacheGame.SetLevelDrone(droneID, drone.level);
                }
            }

            CacheGame.SetNumberCardAllPlane(player.numCardAirAll);
            CacheGame.SetNumberCardAllDrone(player.numCardDroneAll);
            CacheGame.SetTotalEnergy(player.numEnergy);
            CacheGame.SetNumberSkillPlane(player.numSkinAir);
            CacheGame.NumberItemPowerUpBullet5 = player.numUpBullet5;
            CacheGame.NumberItemPowerUpBullet10 = player.numUpBullet10;
            CacheGame.NumberItemPowerHeart = player.numPowerUpHeart;
            CacheGame.NumberItemPowerShield = player.numPowerUpShield;
            CacheGame.NumberBuyEnergy1 = player.numBuyEnergy1;
            CacheGame.NumberWatchVideoGetEnergy = player.numWatchVideoGetEnergy;
            CacheGame.NumberGemPurchased = player.numGemPurchased;
            CacheGame.KeySuperRize = player.numKeySuperPrize;
            // Only the int 1 becomes true. 0 or any other number becomes false.
            CacheGame.IsCompleteTutorialSceneSelectLevel = player.tutorialSceneSelectLevel == 1 ? true : false;
            CacheGame.IsCompleteTutorialSceneHome = player.tutorialSceneHome == 1 ? true : false;

            // Each long timestamp is turned into CacheGame's stored form by
            // Utils.GetTimeFromTimeStamp, and GetCurPlayer reverses this with Utils.ToTimeStamp.
            CacheGame.LastTimeQuitGame = Utils.GetTimeFromTimeStamp(player.lastTimeQuitGame);
            CacheGame.FirstTimeInitGame = Utils.GetTimeFromTimeStamp(player.firstTimeInitGame);
            CacheGame.SecondRecoveryEnergy = player.secondRecoveryEnergy;
            CacheGame.IsDisableStarterPack = player.isDisableStarterPack == 1 ? true : false;
            CacheGame.IsPurchaseStarterPack = player.isPurchaseStarterPack == 1 ? true : false;
            CacheGame.IsPurchasePremiumPack = player.isPurchasePremiumPack == 1 ? true : false;
            CacheGame.EndTimePremiumPack = Utils.GetTimeFromTimeStamp(player.endTimePremiumPack);
            CacheGame.EndTimeStarterPack = Utils.GetTimeFromTimeStamp(player.endTimeStarterPack);
            CacheGame.NumberResetShopCoinItem = player.numResetShopCoinItem;

            // InitData runs even when the server list is null, so the store is reset in memory but
            // saved only when a list arrives. Entries are copied by index, so the list must not be
            // longer than canBuyItem. For example, [1,0,1] makes items 0 and 2 buyable and item 1
            // not.
            SaveDataStateItemShopCoin.InitData();
            if (player.stateItemShopCoin != null)
            {
                for (int i = 0; i < player.stateItemShopCoin.Count; i++)
                {
                    SaveDataStateItemShopCoin.stateItemShopCoin.canBuyItem[i] =
                        player.stateItemShopCoin[i] == 1 ? true : false;
                }

                SaveDataStateItemShopCoin.SaveData();
            }

            // The one-time endless mode rewards follow the same steps as the coin shop state:
            // reset, copy by index, and save only when a list is present.
            SaveDataStateRewardOneTimeEndlessMode.InitData();
            if (player.stateClaimRewardOneTimeEndlessMode != null)
            {
                for (int i = 0; i < player.stateClaimRewardOneTimeEndlessMode.Count; i++)
                {
                    SaveDataStateRewardOneTimeEndlessMode.arrStateClaimRewards.arrStateReward[i] =
                        player.stateClaimRewardOneTimeEndlessMode[i] == 1 ? true : false;
                }

                SaveDataStateRewardOneTimeEndlessMode.SaveData();
            }

            CacheGame.SetMaxLevel(player.maxLevel);
            CacheGame.SetMaxLevelBoss(player.maxLevelBoss);

            // Server levels replace container slots 0 to Count-1 by index, and later slots keep
            // the values InitDataLevel gave them. For example, 3 server levels overwrite only
            // dataLevels[0] to dataLevels[2].
            SaveDataLevel.InitDataLevel();

            if (player.listLevelCampain != null)
            {
                for (int i = 0; i < player.listLevelCampain.Count; i++)
                {
                    SaveDataLevel.dataLevelContainer.dataLevels[i] = player.listLevelCampain[i];
                }

                SaveDataLevel.SaveData(SaveDataLevel.dataLevelContainer);
            }

            // Boss levels follow the same rules: copy by index and save only when the list is
            // present.
            SaveDataLevelBossMode.InitData();
            if (player.listLevelBoss != null)
            {
                for (int i = 0; i < player.listLevelBoss.Count; i++)
                {
                    SaveDataLevelBossMode.dataLevelBossMode.dataLevelBossModes[i] = player.listLevelBoss[i];
                }

                SaveDataLevelBossMode.SaveData();
            }

            CacheGame.IsRemoveAds = player.isRemoveAds == 1 ? true : false;
            CacheGame.TimeLeftFreeBox = player.timeLeftFreeBox;
            CacheGame.NumberDayCollectGift = player.numDayCollectGift;

            CacheGame.CurrentIDPlaneInDailyGift = player.currentIDPlaneInDailyGift;

            CacheGame.CurrentIDDroneInDailyGift = player.currentIDDroneInDailyGift;
            CacheGame.CanCollectDailyGift = player.canCollectDailyGift == 1 ? true : false;

            CacheGame.IsOpenShopItemCoin = player.isOpenShopItemCoin == 1 ? true : false;

            CacheGame.HighestWaveEndlessMode = player.highestWaveEndlessMode;
            CacheGame.HighestScoreEndlessMode = player.highestScoreEndlessMode;
            CacheGame.RewardOneTimeEndlessModeCollected = player.rewardOneTimeEndlessModeCollected;

            CacheGame.NumberPlayEndlessModeInDay = player.numberPlayEndlessModeInDay;

            CacheGame.NumberWatchVideoToGetFreeGiftInDay = player.numberWatchVideoToGetFreeGiftInDay;
            CacheGame.TotalSecondCountDownFreeGift = player.totalSecondCountDownFreeGift;

            CacheGame.SetPlaneEquip((GameContext.Plane) player.currentAirCarft);
            CacheGame.SetDroneLeftEquip((GameContext.Drone) player.currentLeftDrone);
            CacheGame.SetDroneRightEquip((GameContext.Drone) player.currentRightDrone);

            // After any sync, these flags are set as if the first run and tutorials were done,
            // whatever tutorial values the server sent.
            PlayerPrefs.SetString("FirstGame", "inited");
            GameContext.isTutorial = false;
            GameContext.firstInstallGame = false;
            GameContext.isCompleteTutorialUpgradePlane = true;
            GameContext.isCompleteTutorialSceneHome = true;
            // The whole incoming player is logged as JSON through JsonUtility.
            Log.i(TAG, "Sync Data from server: " + JsonUtility.ToJson(player));
        }

        /// <summary>
        /// Get data of current user
        /// </summary>
        /// <returns>Current player</returns>
        public static Player GetCurPlayer()
        {
            // Builds a new Player from the local stores, the inverse of SyncDataFromServer. Fields
            // not set here, such as ip, createDate, lastUpdate and offline, keep their defaults,
            // and ranking stays 1.
            Player player = new Player();
            player.code = OnlineCache.Code;
            player.name = OnlineCache.Name;
            player.country = OnlineCache.Country;
            player.fbId = OnlineCache.FacebookId;
            player.coin = CacheGame.GetCoins();
            player.gem = CacheGame.GetGems();
            // The status is always sent as 1, whatever is stored locally.
            player.status = 1;
            player.maxLevel = CacheGame.GetMaxLevel();
            player.maxLevelBoss = CacheGame.GetMaxLevelBoss();
            player.aircrafts = GetAirCraftInfos();
            player.drones = GetDroneInfos();

            player.numCardAirAll = CacheGame.GetTotalCardAllPlane();
            player.numCardDroneAll = CacheGame.GetTotalCardAllDrone();
            player.numEnergy = CacheGame.GetTotalEnergy();
            player.numSkinAir = CacheGame.GetNumberSkillPlane();
            player.numUpBullet5 = CacheGame.NumberItemPowerUpBullet5;
            player.numUpBullet10 = CacheGame.NumberItemPowerUpBullet10;
            player.numPowerUpHeart = CacheGame.NumberItemPowerHeart;
            player.numPowerUpShield = CacheGame.NumberItemPowerShield;
            player.numBuyEnergy1 = CacheGame.NumberBuyEnergy1;
            player.numWatchVideoGetEnergy = CacheGame.NumberWatchVideoGetEnergy;
            player.numGemPurchased = CacheGame.NumberGemPurchased;
            player.numKeySuperPrize = CacheGame.KeySuperRize;
            player.tutorialSceneSelectLevel = CacheGame.IsCompleteTutorialSceneSelectLevel ? 1 : 0;
            player.tutorialSceneHome = CacheGame.IsCompleteTutorialSceneHome ? 1 : 0;
            // Each time field is converted in its own try block, so a cached value that
            // Utils.ToTimeStamp rejects only logs an error and leaves that field at 0. Null or
            // empty cached values also leave the field at 0.
            try
            {
                if (CacheGame.FirstTimeInitGame != null && CacheGame.FirstTimeInitGame.Length > 0)
                {
                    player.firstTimeInitGame = Utils.ToTimeStamp(CacheGame.FirstTimeInitGame);
                }
            }
            catch (Exception ex)
            {
                Log.e(TAG, ex.Message);
            }

            try
            {
                if (CacheGame.LastTimeQuitGame != null && CacheGame.LastTimeQuitGame.Length > 0)
                {
                    player.lastTimeQuitGame = Utils.ToTimeStamp(CacheGame.LastTimeQuitGame);
                }
            }
            catch (Exception ex)
            {
                Log.e(TAG, ex.Message);
            }

            try
            {
                if (CacheGame.EndTimePremiumPack != null && CacheGame.EndTimePremiumPack.Length > 0)
                {
                    player.endTimePremiumPack = Utils.ToTimeStamp(CacheGame.EndTimePremiumPack);
                }
            }
            catch (Exception ex)
            {
                Log.e(TAG, ex.Message);
            }

            try
            {
                if (CacheGame.EndTimeStarterPack != null && CacheGame.EndTimeStarterPack.Length > 0)
                {
                    player.endTimeStarterPack = Utils.ToTimeStamp(CacheGame.EndTimeStarterPack);
                }
            }
            catch (Exception ex)
            {
                Log.e(TAG, ex.Message);
            }

            player.secondRecoveryEnergy = CacheGame.SecondRecoveryEnergy;
            player.isDisableStarterPack = CacheGame.IsDisableStarterPack ? 1 : 0;
            player.isPurchaseStarterPack = CacheGame.IsPurchaseStarterPack ? 1 : 0;
            player.isPurchasePremiumPack = CacheGame.IsPurchasePremiumPack ? 1 : 0;
            player.numResetShopCoinItem = CacheGame.NumberResetShopCoinItem;

            List<int> stateItemShopCoin = new List<int>();
            // The shop state may not be loaded yet, so InitData fills it and the loop below has an
            // array to read.
            if (SaveDataStateItemShopCoin.stateItemShopCoin == null)
            {
                SaveDataStateItemShopCoin.InitData();
            }

            // Booleans become 1 or 0 in array order, so [true,false,true] gives [1,0,1].
            foreach (var item in SaveDataStateItemShopCoin.stateItemShopCoin.canBuyItem)
            {
                stateItemShopCoin.Add(item ? 1 : 0);
            }

            player.stateItemShopCoin = stateItemShopCoin;

            List<int> stateClaimRewardOneTimeEndlessMode = new List<int>();
            if (SaveDataStateRewardOneTimeEndlessMode.arrStateClaimRewards == null)
            {
                SaveDataStateRewardOneTimeEndlessMode.InitData();
            }

            foreach (var item in SaveDataStateRewardOneTimeEndlessMode.arrStateClaimRewards.arrStateReward)
            {
                stateClaimRewardOneTimeEndlessMode.Add(item ? 1 : 0);
            }

            player.stateClaimRewardOneTimeEndlessMode = stateClaimRewardOneTimeEndlessMode;

            // LoadData refreshes the container from storage, and then only the first GetMaxLevel()
            // entries are sent, so the container must hold at least that many. With max level 4,
            // entries 0 to 3 are sent.
            SaveDataLevel.LoadData();
            var dataLevelContainer = SaveDataLevel.dataLevelContainer;
            List<DataLevel> dataLevels = new List<DataLevel>();
            for (int i = 0; i < CacheGame.GetMaxLevel(); i++)
            {
                dataLevels.Add(dataLevelContainer.dataLevels[i]);
            }

            player.listLevelCampain = dataLevels;

            // Boss levels use the same rule, with GetMaxLevelBoss() as the count.
            SaveDataLevelBossMode.LoadData();
            var dataBossContainer = SaveDataLevelBossMode.dataLevelBossMode;
            List<DataLevelBossMode> dataBosses = new List<DataLevelBossMode>();
            for (int i = 0; i < CacheGame.GetMaxLevelBoss(); i++)
            {
                dataBosses.Add(dataBossContainer.dataLevelBossModes[i]);
            }

            player.listLevelBoss = dataBosses;

            player.isRemoveAds = CacheGame.IsRemoveAds ? 1 : 0;
            player.timeLeftFreeBox = CacheGame.TimeLeftFreeBox;
            player.numDayCollectGift = CacheGame.NumberDayCollectGift;
            player.currentIDPlaneInDailyGift = CacheGame.CurrentIDPlaneInDailyGift;
            player.currentIDDroneInDailyGift = CacheGame.CurrentIDDroneInDailyGift;

            player.canCollectDailyGift = CacheGame.CanCollectDailyGift ? 1 : 0;

            player.isOpenShopItemCoin = CacheGame.IsOpenShopItemCoin ? 1 : 0;


            player.highestWaveEndlessMode = CacheGame.HighestWaveEndlessMode;
            player.highestScoreEndlessMode = CacheGame.HighestScoreEndlessMode;
            player.rewardOneTimeEndlessModeCollected = CacheGame.RewardOneTimeEndlessModeCollected;

            player.numberPlayEndlessModeInDay = CacheGame.NumberPlayEndlessModeInDay;

            player.numberWatchVideoToGetFreeGiftInDay = CacheGame.NumberWatchVideoToGetFreeGiftInDay;
            player.totalSecondCountDownFreeGift = CacheGame.TotalSecondCountDownFreeGift;

            player.currentAirCarft = CacheGame.GetPlaneEquiped();
            player.currentLeftDrone = CacheGame.GetDroneLeftEquiped();
            player.currentRightDrone = CacheGame.GetDroneRightEquiped();

            return player;
        }

        public static void Main(string[] args)
        {
            Debug.Log("asdasdsa");
            Console.WriteLine("Hello World");
        }

        /// <summary>
        /// Get list all aircarfts of user
        /// </summary>
        /// <returns>List aircarft</returns>
        public static List<AirCraftInfo> GetAirCraftInfos()
        {
            List<AirCraftInfo> aircraftInfos = new List<AirCraftInfo>();
            // Builds one AirCraftInfo for each entry of DataGame.Current.arrPlanes, in array
            // order.
            foreach (var dataPlane in DataGame.Current.arrPlanes)
            {
                AirCraftInfo aircraft = new AirCraftInfo();
                aircraft.aircarftID = (int) dataPlane.planeID;
                aircraft.level = dataPlane.planeData.Level;

                // CurrentRank holds a rank name that is parsed into GameContext.Rank. Enum.Parse
                // throws if the name is not a defined member, and the exception leaves this method
                // without returning a list.
                aircraft.rank = (int) Enum.Parse(typeof(GameContext.Rank), dataPlane.planeData.CurrentRank);
                aircraft.numCard = dataPlane.planeData.NumberCardToEvolve;
                aircraft.numBackUpPlane = CacheGame.GetNumberBackUpPlane(dataPlane.planeID);
                // State starts at 0. Unlocked sets it to 1, and owned then overrides it to 2,
                // matching how SyncDataFromServer decodes it. A plane that is owned but not
                // unlocked still gets 2.
                if (dataPlane.planeData.IsUnlock)
                {
                    aircraft.state = 1;
                }

                if (dataPlane.planeData.IsOwned)
                {
                    aircraft.state = 2;
                }

                aircraftInfos.Add(aircraft);
            }

            return aircraftInfos;
        }

        /// <summary>
        /// Get list all droneInfos of user
        /// </summary>
        /// <returns>List droneInfos</returns>
        public static List<DroneInfo> GetDroneInfos()
        {
            List<DroneInfo> droneInfos = new List<DroneInfo>();
            // Builds one DroneInfo for each entry of DataGame.Current.arrDrones. numCard comes
            // from CardEvolveDrone and numUpgrade comes from CacheGame.
            foreach (var dataDrone in DataGame.Current.arrDrones)
            {
                DroneInfo drone = new DroneInfo();
                drone.droneID = (int) dataDrone.droneID;
                drone.level = dataDrone.droneData.Level;
                drone.numCard = dataDrone.droneData.CardEvolveDrone;
                drone.numUpgrade = CacheGame.GetNumberUpgradeDrone(dataDrone.droneID);
                // The rank name is parsed the same way as for planes, so an undefined name throws.
                drone.rank = (int) Enum.Parse(typeof(GameContext.Rank), dataDrone.droneData.CurrentRank);
                // Drones are sent only as state 0 or 2, because no unlock state is read for them.
                if (dataDrone.droneData.IsOwned)
                {
                    drone.state = 2;
                }

                droneInfos.Add(drone);
            }

            return droneInfos;
        }

        public static string TAG = "Player";
    }
}
