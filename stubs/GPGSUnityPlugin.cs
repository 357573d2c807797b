// Stand-in for the Google Play games sign-in plug-in (GPGSUnityPlugin): a sign-in service that can't
// be had here. It keeps whether the player is signed in and says each call that it is asked.
using System;

public static class GPGSUnityPlugin
{
    static bool signedIn;

    public static void EnableDebugLog(bool enable)
    {
        Console.WriteLine("GPGS EnableDebugLog " + enable);
    }

    public static void StartPlay(bool enable)
    {
        Console.WriteLine("GPGS StartPlay " + enable);
    }

    public static void StartConnections()
    {
        Console.WriteLine("GPGS StartConnections");
    }

    public static void BeginUserInitiatedSignIn()
    {
        Console.WriteLine("GPGS BeginUserInitiatedSignIn");
        signedIn = true;
    }

    public static void SignOut()
    {
        Console.WriteLine("GPGS SignOut");
        signedIn = false;
    }

    public static bool IsSignedIn()
    {
        return signedIn;
    }

    public static void ShowLeaderboards()
    {
        Console.WriteLine("GPGS ShowLeaderboards");
    }

    public static void ShowAchievements()
    {
        Console.WriteLine("GPGS ShowAchievements");
    }
}
