using System;
using System.IO;
using Example;
using Soomla.Store;
using UnityEngine;
using Xunit;

// The base of the tests of the game, driven through the start as its console drives them:
// clicks, calls, triggers, contacts and time on the scene that example/ builds.
public abstract class GameTest
{
    protected readonly StringWriter log = new StringWriter();
    protected Host host;

    protected GameTest()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.GetTempFileName());
        PlayerPrefs.DeleteAll();
        UnityEngine.Random.InitState(7);
        Restart();
    }

    protected static GameManager Game { get { return GameManager.instance; } }
    protected static DataManager Data { get { return DataManager.instance; } }
    protected static GameState State { get { return GUIManager.instance.gameState; } }
    protected static int Coins { get { return StoreInventory.GetItemBalance("currency_main"); } }

    // The program started again on the same PlayerPrefs.
    protected void Restart()
    {
        host = new Host(log, false, true);
    }

    protected void Run(params string[] lines)
    {
        foreach (string line in lines)
        {
            host.Run(line);
        }
    }

    protected static string Text(string name)
    {
        return Host.Find(name).GetComponent<UILabel>().text;
    }

    protected static bool Shown(string name)
    {
        return Host.Find(name).activeInHierarchy;
    }

    // A new career in league 3 on its first offer; the tables after the league intro.
    protected void NewCareer()
    {
        Run("click NewGame", "click TeamSelection", "click SelectLeague3", "click AcceptContract", "wait 3.5");
    }

    // The player's match found and played with that score: a side's goals come from its
    // character where it is the player's side (so they are the player's goals), else from its
    // player 1; then both halves run out.
    protected void PlayMatch(int home, int away)
    {
        Run("click UniformSelection", "click OpenMatch", "click StartMatch", "wait 2.5");
        bool playerHome = Game.currentHomeTeam == Data.PlayerTeamID();
        for (int goal = 0; goal < home + away; goal++)
        {
            bool scorer = goal < home;
            Run("contact " + (scorer ? "Home" : "Away") + (scorer == playerHome ? "3" : "1"), "trigger " + (scorer ? "GolNorte" : "GolSul"), "wait 6.5");
        }
        Run("wait 90", "click StartMatch", "wait 90");
    }

    protected static void Near(float[] expected, float[] actual)
    {
        for (int i = 0; i < expected.Length; i++)
        {
            Assert.True(Math.Abs(expected[i] - actual[i]) < 1e-4f, "relation " + i + ": expected " + expected[i] + ", got " + actual[i]);
        }
    }

    protected static float[] Plus(float[] relations, float[] impact)
    {
        float[] sum = new float[relations.Length];
        for (int i = 0; i < sum.Length; i++)
        {
            sum[i] = Mathf.Clamp01(relations[i] + impact[i]);
        }
        return sum;
    }

    protected static NewsManager.News News(string label)
    {
        return NewsManager.instance.NewsList().Find(news => news.NewsKey == Text(label));
    }
}
