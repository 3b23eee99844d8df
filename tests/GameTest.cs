using System;
using System.IO;
using System.Linq;
using System.Threading;
using Billing;
using Facebook.Unity;
using Server;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a new install: no objects, no saved state, the game's static state as a
/// new run has it, and the console captured. Start builds the example's scene against the server.
/// </summary>
public abstract class GameTest
{
    protected static readonly GameServer server = new GameServer(0);
    protected readonly StringWriter output = new StringWriter();

    protected GameTest()
    {
        UnityHost.Reset();
        PlayerPrefs.DeleteAll();
        OnlineCache.isLoged = false;
        GameContext.currentModeGamePlay = GameContext.ModeGamePlay.Campaign;
        GameContext.needShowPanelEventNoel = false;
        GameContext.currentNumberCandyEventNoel = 0;
        GameContext.numberCandyEventNoelCollected = 0;
        GameContext.totalKeySuperPrize = 0;
        Store.paid = false;
        FB.signedInUser = null;
        Console.SetOut(output);
    }

    protected void Start()
    {
        ExampleScene.Build(server.Port);
        Frames(1);
    }

    protected void StartLoggedIn()
    {
        Start();
        RunUntil(() => Log.Contains("server -> update_player"));
        Thread.Sleep(50);
        Frames(1);
    }

    protected string Log => output.ToString();

    protected static GameObject Find(string name) => UnityHost.Objects.First(o => o.name == name);

    protected static bool Shown(string name) => Find(name).activeInHierarchy;

    protected static string TextOf(string name) => Find(name).GetComponent<UnityEngine.UI.Text>()?.text ?? Find(name).GetComponent<TMPro.TextMeshProUGUI>().text;

    protected static void Frames(int count, float deltaTime = 0.02f)
    {
        for (int i = 0; i < count; i++)
        {
            UnityHost.Step(deltaTime);
        }
    }

    /// <summary>Runs frames until the condition holds, for five seconds at most.</summary>
    protected static void RunUntil(Func<bool> condition)
    {
        for (int i = 0; i < 500 && !condition(); i++)
        {
            UnityHost.Step(0.01f);
            Thread.Sleep(10);
        }
        Assert.True(condition());
    }
}
