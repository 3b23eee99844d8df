using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Description: Class [GameContext] contents the state that the screens of the game share
/// </summary>
public class GameContext
{
    public enum Plane
    {
        BataFD01, SkyWraith, FuryOfAres, Greataxe, TwilightX, SSLightning, Warlock
    }

    public enum Drone
    {
        GatlingGun, AutoGatlingGun, Laser
    }

    public enum Rank
    {
        C, B, A, S, SS, SSS
    }

    public enum ModeGamePlay
    {
        Campaign, Noel
    }

    public enum ModeLevel
    {
        Easy, Normal, Hard
    }

    public static ModeGamePlay currentModeGamePlay = ModeGamePlay.Campaign;
    public static bool needShowPanelEventNoel = false;
    public static int currentNumberCandyEventNoel; // candy that can still be spent
    public static int numberCandyEventNoelCollected; // all candy collected in the event
    public static int totalKeySuperPrize = CacheGame.KeySuperRize;
    public static int numberStarCurrentLvl;
    public static bool isTutorial;
    public static bool firstInstallGame;
    public static bool isCompleteTutorialUpgradePlane;
    public static bool isCompleteTutorialSceneHome;

    public static TimeSpan GetTimeSpan(DateTime endTime, DateTime now)
    {
        return endTime - now;
    }

    /// <summary>
    /// Coroutine that runs the action after the given real seconds.
    /// </summary>
    public static IEnumerator Delay(float seconds, Action action)
    {
        yield return new WaitForSecondsRealtime(seconds);
        action();
    }
}
