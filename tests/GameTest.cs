using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Billing;
using Facebook.Unity;
using Server;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a new install: no objects, no saved state, the game's static state as a
/// new run has it, a server and a console log of its own. Start builds the example's scene against
/// that server, so an earlier test's connection reaches neither this test's game nor its log.
/// </summary>
public abstract class GameTest
{
    protected readonly GameServer server;
    readonly StringBuilder log = new StringBuilder();

    static GameTest()
    {
        Console.SetOut(new TestConsole());
    }

    protected GameTest()
    {
        // Set before the server starts, so that its threads write into this test's log.
        TestConsole.log.Value = log;
        server = new GameServer(0);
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
    }

    protected void Start()
    {
        ExampleScene.Build(server.Port);
        Frames(1);
    }

    /// <summary>
    /// Starts and waits until the server has answered the login's last step, the upload of the
    /// player; what the server sends after that reaches the game after that answer.
    /// </summary>
    protected void StartLoggedIn()
    {
        Start();
        RunUntil(() => Log.Contains("server -> update_player"));
    }

    protected string Log
    {
        get { lock (log) return log.ToString(); }
    }

    protected void ClearLog()
    {
        lock (log) log.Clear();
    }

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

/// <summary>
/// The console as the tests read it: a line goes to the log of the test whose thread writes it, or
/// that started the thread (the server's threads), and a log is written and read under its lock.
/// </summary>
sealed class TestConsole : TextWriter
{
    public static readonly AsyncLocal<StringBuilder> log = new AsyncLocal<StringBuilder>();

    public override Encoding Encoding => Encoding.UTF8;

    public override void Write(char value) => Write(value.ToString());

    public override void Write(string value)
    {
        var current = log.Value;
        if (current != null)
        {
            lock (current) current.Append(value);
        }
    }

    public override void WriteLine(string value) => Write(value + NewLine);
}
