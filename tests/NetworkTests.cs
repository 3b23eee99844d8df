/*
 * Tests of the login exchange and of the messages the test server pushes to the game, each on a
 * fresh install with a server of its own. Login tests drive the login through Start or
 * StartLoggedIn, or connect by hand, and then read the server's log lines for get_token,
 * validate_token and the player upload. Message tests push raw named JSON through server.Send and
 * use RunUntil to step frames until the effect shows in OnlineCache, in MessageDispatcher
 * listeners or in the log.
 */
using System;
using System.Collections.Generic;
using com.ootii.Messages;
using LanleFen.Network;
using UnityEngine;
using Xunit;

public class LoginTests : GameTest
{
    [Fact]
    public void FirstStartGetsATokenValidatesItAndUploadsThePlayer()
    {
        // Set before the start, so the player upload sent at login must carry these coins; the
        // "coin":250 check below depends on that.
        CacheGame.SetCoins(250);
        StartLoggedIn();

        Assert.True(OnlineCache.isLoged);
        Assert.NotEqual(string.Empty, OnlineCache.Token);
        Assert.Contains("server <- get_token", Log);
        // The validation request has to carry the token and code cached after login, so the
        // expected JSON prefix is built from OnlineCache itself.
        Assert.Contains("server <- validate_token {\"token\":\"" + OnlineCache.Token + "\",\"code\":\"" + OnlineCache.Code + "\"", Log);
        Assert.Contains("\"coin\":250", Log);
        Assert.Contains("\"action\":\"ValidateToken\",\"scene\":\"Home\"", Log);
    }

    [Fact]
    public void AStoredTokenIsValidatedWithoutANewOne()
    {
        StartLoggedIn();
        string token = OnlineCache.Token;
        // Resetting the host and isLoged imitates a restart that keeps PlayerPrefs, and with them
        // the stored token. ClearLog drops the first run's lines, so the get_token check sees only
        // the second start.
        UnityHost.Reset();
        OnlineCache.isLoged = false;
        ClearLog();

        StartLoggedIn();

        Assert.Equal(token, OnlineCache.Token);
        Assert.True(OnlineCache.isLoged);
        Assert.DoesNotContain("get_token", Log);
    }

    [Fact]
    public void AnUnknownTokenIsAnsweredInvalidAndANewOneIsTaken()
    {
        // The server does not know this token, answers it with status 2, and the game then has to
        // fetch a new one.
        OnlineCache.Token = "unknown";
        StartLoggedIn();

        Assert.Contains("server -> validate_token {\"status\":2}", Log);
        Assert.NotEqual("unknown", OnlineCache.Token);
        Assert.True(OnlineCache.isLoged);
    }

    [Fact]
    public void AnErrorAnswerToTheValidationLeavesTheGameLoggedOut()
    {
        StartLoggedIn();
        // Cleared after a good login, so the check below tests that the status 1 answer does not
        // set the flag again.
        OnlineCache.isLoged = false;

        server.Send("validate_token", "{\"status\":1}");
        // This message serves as a marker: once its name reaches OnlineCache, the validate_token
        // answer sent before it has been handled.
        server.Send("update_name", "{\"name\":\"Handled\"}");
        RunUntil(() => OnlineCache.Name == "Handled");

        Assert.False(OnlineCache.isLoged);
    }

    [Fact]
    public void OfflineOnlyTheLoginAndMergeMessagesAreSent()
    {
        // Connects without Start's login, so the game is connected but not logged in.
        NetManager.Instance.Connect("127.0.0.1", server.Port);

        new CSUpdateName("Somebody").Send();
        new CSMergeAccount().Send();
        // merge_account is sent after update_name, so when it shows up in the log, a sent
        // update_name would already be there too.
        RunUntil(() => Log.Contains("server <- merge_account"));

        Assert.Contains("Don't send message when offline", Log);
        Assert.DoesNotContain("update_name", Log);
    }
}

public class ServerMessageTests : GameTest
{
    [Fact]
    public void NoticesReachOnlineCacheAndTheDispatcherOnTheMainThread()
    {
        StartLoggedIn();
        // Frames run on the test's thread through UnityHost.Step, so this thread counts as the
        // game's main thread. A listener called from elsewhere records "another thread" and fails
        // the type checks.
        int mainThread = Environment.CurrentManagedThreadId;
        var received = new List<object>();
        foreach (var type in new[] { Events.VALIDATE_DEVICE_ID, Events.FACEBOOK_CONNECT, Events.CONFLIC_ACCOUNT, Events.UPDATE_NAME })
        {
            MessageDispatcher.AddListener(type, m => received.Add(Environment.CurrentManagedThreadId == mainThread ? m.Data : "another thread"));
        }

        server.Send("update_player", "{\"player\":{\"code\":\"77\",\"name\":\"Ann Server\",\"country\":\"VN\"}}");
        server.Send("validate_device_id", "{\"token\":\"t1\",\"player\":{\"name\":\"Device\"}}");
        server.Send("facebook_connect", "{\"status\":2,\"token\":\"t2\"}");
        server.Send("conflic_account", "{\"player1\":{\"name\":\"Other\"}}");
        server.Send("update_name", "{\"name\":\"Renamed\"}");
        // Only four types have listeners. update_player is checked through OnlineCache.Country and
        // Code instead.
        RunUntil(() => received.Count == 4);

        Assert.Equal("VN", OnlineCache.Country);
        Assert.Equal("77", OnlineCache.Code);
        Assert.Equal("Renamed", OnlineCache.Name);
        Assert.Equal("Device", Assert.IsType<SCValidateDeviceId>(received[0]).player.name);
        Assert.Equal(SCFacebookConnect.HAS_CONNECTED_BEFORE, Assert.IsType<SCFacebookConnect>(received[1]).status);
        Assert.Equal("Other", Assert.IsType<SCConflicAccount>(received[2]).player1.name);
        Assert.Equal("Renamed", Assert.IsType<SCUpdateName>(received[3]).name);
    }

    [Fact]
    public void ServerOnlyMessagesAreLoggedAndAnUnknownOneIsSkipped()
    {
        StartLoggedIn();

        server.Send("nothing_known", "{}");
        foreach (var type in new[] { "pong_", "endless_score", "facebook_friends", "local_level_value" })
        {
            server.Send(type, "{}");
        }
        // local_level_value is sent last, so its log line marks the point where the earlier
        // messages have been logged.
        RunUntil(() => Log.Contains("SCLocalLevelValue"));

        Assert.Contains("NetManager: Unknown message: nothing_known {}", Log);
        Assert.Contains("SCPong", Log);
        Assert.Contains("SCEndlessScore", Log);
        Assert.Contains("SCFacebookFriends", Log);
    }

    [Fact]
    public void LevelValueDecodeSplitsEighteenDigitsIntoSixFields()
    {
        // 1002003 padded to eighteen digits is 000000000001002003, which splits into 000, 000,
        // 000, 001, 002, 003.
        Assert.Equal(new[] { 0, 0, 0, 1, 2, 3 }, OnlineCache.LevelValueDecode(1002003));
        // 123456789012345678 splits into 123, 456, 789, 012, 345, 678, and the leading zero of 012
        // is lost as an int.
        Assert.Equal(new[] { 123, 456, 789, 12, 345, 678 }, OnlineCache.LevelValueDecode(123456789012345678));
    }
}
