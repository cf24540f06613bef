// Stand-in for the publisher's SDK (ads, store pages, sharing, leaderboards): each call only prints its name and
// arguments. It never shows the free-coins ad, so it never grants that reward.
using System;

public static class GameManager
{
    public static void GameStart()
    {
        Print("GameStart");
    }

    public static void ExitGame()
    {
        Print("ExitGame");
    }

    public static void LoadGame()
    {
        Print("LoadGame");
    }

    public static void OpenDownload(string packageName)
    {
        Print("OpenDownload " + packageName);
    }

    public static void ShareOther()
    {
        Print("ShareOther");
    }

    public static void RateGame()
    {
        Print("RateGame");
    }

    public static void GetFreeCoint()
    {
        Print("GetFreeCoint");
    }

    public static void ShowLeaderboardsRequested(int score, int board)
    {
        Print("ShowLeaderboardsRequested " + score + " " + board);
    }

    public static void ShowAchievementsRequested(int level)
    {
        Print("ShowAchievementsRequested " + level);
    }

    private static void Print(string call)
    {
        Console.WriteLine("GameManager." + call);
    }
}
