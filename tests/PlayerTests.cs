/*
 * Checks that a player record round-trips unchanged through the game's saved state, and that a bad
 * saved time empties only its own field. The record is filled from GetCurPlayer, stored with a
 * token through SyncDataFromServer, and read back through GetCurPlayer.
 */
using System.Collections.Generic;
using LanleFen.Network;
using UnityEngine;
using Xunit;

public class PlayerTests : GameTest
{
    [Fact]
    public void ARecordSyncedFromTheServerIsReadBackTheSame()
    {
        var sent = Player.GetCurPlayer();
        sent.code = "42";
        sent.name = "Synced Player";
        sent.fbId = "fb42";
        sent.coin = 1234;
        sent.gem = 56;
        sent.maxLevel = 3;
        sent.maxLevelBoss = 2;
        // Indexes 1 and 6 are filled while the entries between them stay as GetCurPlayer built
        // them, so entries at different positions are each checked.
        sent.aircrafts[1] = new AirCraftInfo { aircarftID = 1, level = 4, rank = (int)GameContext.Rank.A, state = 1 };
        sent.aircrafts[6] = new AirCraftInfo { aircarftID = 6, level = 7, rank = (int)GameContext.Rank.SS, state = 2 };
        sent.drones[2] = new DroneInfo { droneID = 2, level = 3, rank = (int)GameContext.Rank.B, state = 2 };
        sent.numCardAirAll = 8;
        sent.numCardDroneAll = 9;
        sent.numKeySuperPrize = 2;
        sent.tutorialSceneHome = 1;
        sent.lastTimeQuitGame = 1765000000;
        sent.firstTimeInitGame = 1700000000;
        sent.endTimePremiumPack = 1766000000;
        sent.endTimeStarterPack = 1767000000;
        sent.isPurchasePremiumPack = 1;
        sent.stateItemShopCoin = new List<int> { 0, 1, 0, 1, 1, 1 };
        sent.stateClaimRewardOneTimeEndlessMode = new List<int> { 1, 0, 0, 0, 0 };
        sent.listLevelCampain = new List<DataLevel>
        {
            new DataLevel { numberStar = 3, highScore = 900 }, new DataLevel { numberStar = 1, highScore = 300 }, new DataLevel(),
        };
        sent.listLevelBoss = new List<DataLevelBossMode> { new DataLevelBossMode { isPassed = true, highScore = 50 }, new DataLevelBossMode() };
        sent.highestScoreEndlessMode = 4321;
        sent.currentAirCarft = 6;
        sent.currentRightDrone = 2;

        // Stores the record and its token into the cache that GetCurPlayer reads below.
        Player.SyncDataFromServer(sent, "token42");

        Assert.Equal("token42", OnlineCache.Token);
        // Comparing the JsonUtility output checks every serialized field at once, including the
        // lists and the nested aircraft and drone entries.
        Assert.Equal(JsonUtility.ToJson(sent), JsonUtility.ToJson(Player.GetCurPlayer()));
    }

    [Fact]
    public void AMalformedSavedTimeLeavesOnlyThatFieldEmpty()
    {
        // This text cannot be read as a time. LastTimeQuitGame gets a well-formed time from Utils,
        // so only firstTimeInitGame should come back as 0.
        CacheGame.FirstTimeInitGame = "not a time";
        CacheGame.LastTimeQuitGame = Utils.GetTimeFromTimeStamp(1765000000);

        var player = Player.GetCurPlayer();

        Assert.Equal(0, player.firstTimeInitGame);
        Assert.Equal(1765000000, player.lastTimeQuitGame);
        // The parse failure is logged rather than thrown, and GetCurPlayer still returns a player.
        Assert.Contains("Error: +++++++++++Player:", Log);
    }
}
