/*
 * Checks DataManager against values written straight into PlayerPrefs. League and world matches
 * are keyed by league number then match ID, and cup legs by "Cup", the league and the match ID.
 * The constructor gives every test an empty store and a fresh scene holding one DataManager, so
 * each test builds its own situation and works out its expected numbers by hand. Match lists are
 * indexed by match ID. Index 10 stands for the world league, whose teams come from WorldTeams
 * instead of a block of ten IDs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// DataManager: the career's data, kept in PlayerPrefs under the keys MatchManager writes.
public class DataManagerTests
{
    readonly DataManager dm;

    public DataManagerTests()
    {
        // PlayerPrefs reads the file path on every access, so it must be set before DeleteAll. The
        // process ID in the name keeps separate test processes off one file.
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.Combine(Path.GetTempPath(), "dm-tests-" + Environment.ProcessId + ".txt"));
        // The stored values live in a static dictionary that outlives each test. DeleteAll empties
        // it and writes the empty file at once, so no key from an earlier test is seen here.
        PlayerPrefs.DeleteAll();
        Engine.Reset();
        dm = new GameObject("DataManager").AddComponent<DataManager>();
    }

    [Fact]
    public void CalendarHasCupRoundsOnTheirWeeksEndLastAndLeagueAndWorldRoundsAlternating()
    {
        List<DataManager.CompetitionCalendar> calendar = dm.CompetitionsCalendar();
        Assert.Equal(44, calendar.Count);
        Assert.All(calendar, c => Assert.Equal(calendar.IndexOf(c) + 1, c.Week));

        // Cup round i + 1 falls on week cupWeeks[i]. The list is indexed by week minus one, so
        // week 7 is calendar[6].
        int[] cupWeeks = { 7, 15, 22, 29, 36, 43 };
        for (int i = 0; i < cupWeeks.Length; i++)
        {
            Assert.Equal("cup", calendar[cupWeeks[i] - 1].Competition);
            Assert.Equal(i + 1, calendar[cupWeeks[i] - 1].Round);
        }
        Assert.Equal("end", calendar[43].Competition);

        // The other weeks: L1, W1, L2, W2 ... L18, W18, then league round 19, without fixtures (42).
        List<string> expected = new List<string>();
        for (int round = 1; round <= 18; round++)
        {
            expected.Add("league" + round);
            expected.Add("world" + round);
        }
        expected.Add("league19");
        // Take(43) leaves out the end week. Removing the six cup weeks then leaves 37, which is 18
        // league and world pairs plus league 19.
        List<string> actual = calendar.Take(43).Where(c => c.Competition != "cup").Select(c => c.Competition + c.Round).ToList();
        Assert.Equal(expected, actual);
        // The 36th of those non-cup weeks is week 41, hence world round 18 at index 40.
        Assert.Equal("world18", calendar[40].Competition + calendar[40].Round);
        // Every week is one the game's code handles.
        Assert.All(calendar, c => Assert.Contains(c.Competition, new[] { "league", "world", "cup", "end" }));
    }

    [Fact]
    public void EveryLeagueIsADoubleRoundRobinOfFiveMatchesARound()
    {
        for (int league = 0; league <= 10; league++)
        {
            List<DataManager.Match> matches = dm.Matches(league);
            // Domestic league n owns team IDs 10n to 10n + 9, for example 30 to 39 for league 3.
            List<int> teams = league < 10
                ? Enumerable.Range(10 * league, 10).ToList()
                : dm.WorldTeams().Select(t => t.TeamID).ToList();
            // Ten teams meeting twice give 10 × 9 = 90 matches, which 18 rounds of five fill
            // exactly.
            Assert.Equal(90, matches.Count);
            // Match IDs equal list positions, which the other tests rely on when they index
            // Matches(n)[id].
            Assert.All(matches, m => Assert.Equal(matches.IndexOf(m), m.MatchID));

            // Every team meets every other twice, once at home and once away.
            List<string> pairs = matches.Select(m => m.HomeTeamID + "-" + m.AwayTeamID).ToList();
            // Ten teams have exactly 90 ordered pairs of different teams. So 90 distinct home-away
            // pairs, each checked on the next line to be two different teams of the league, mean
            // every pair occurs once each way.
            Assert.Equal(90, pairs.Distinct().Count());
            Assert.All(matches, m => Assert.True(m.HomeTeamID != m.AwayTeamID && teams.Contains(m.HomeTeamID) && teams.Contains(m.AwayTeamID)));

            // Rounds 1 to 18, five matches each, every team once.
            for (int round = 1; round <= 18; round++)
            {
                List<DataManager.Match> inRound = matches.Where(m => m.Round == round).ToList();
                Assert.Equal(5, inRound.Count);
                // Both lists are sorted before comparing, so the round's ten sides must be the ten
                // teams with none repeated.
                Assert.Equal(teams.OrderBy(t => t), inRound.SelectMany(m => new[] { m.HomeTeamID, m.AwayTeamID }).OrderBy(t => t));
            }
        }
        // Before any season, the world league holds each league's seed champion.
        Assert.Equal(new[] { 0, 10, 20, 30, 40, 50, 60, 70, 80, 90 }, dm.WorldTeams().Select(t => t.TeamID));
    }

    [Fact]
    public void ResultsSavedUnderMatchManagerKeysAreReadByMatchesAndCupMatches()
    {
        // Concatenation gives the key "317ScoreHome": the league, then the match ID, with no
        // separator.
        PlayerPrefs.SetInt("3" + 17 + "ScoreHome", 2);
        PlayerPrefs.SetInt("3" + 17 + "ScoreAway", 1);
        PlayerPrefs.SetInt("3" + 17 + "Played", 1);
        DataManager.Match match = dm.Matches(3)[17];
        Assert.Equal(new[] { 2, 1, 1 }, new[] { match.ScoreHome, match.ScoreAway, match.Played });
        // A match with no saved keys reads as unplayed.
        Assert.Equal(0, dm.Matches(3)[18].Played);

        // The world league, index 10, follows the same pattern, giving "105ScoreAway".
        PlayerPrefs.SetInt("10" + 5 + "ScoreAway", 4);
        PlayerPrefs.SetInt("10" + 5 + "Played", 1);
        Assert.Equal(4, dm.Matches(10)[5].ScoreAway);

        // The draw: last season's place i at home to place 7 - i, second legs swapped.
        Assert.Equal(new[] { 21, 26 }, Sides(dm.CupMatches(2)[1]));
        // Here place 1 is team 21 and place 6 is team 26. Match 5, four IDs after match 1, is the
        // same tie with home and away swapped.
        Assert.Equal(new[] { 26, 21 }, Sides(dm.CupMatches(2)[5]));

        SaveCup(2, 1, 21, 26, 3, 2);
        // Rewritten standings move the unplayed leg, not the played one with its saved teams.
        dm.AddLastStanding(2, 29, 1);
        DataManager.CupMatch played = dm.CupMatches(2)[1];
        Assert.Equal(new[] { 21, 26, 3, 2, 1 }, new[] { played.HomeTeamID, played.AwayTeamID, played.ScoreHome, played.ScoreAway, played.Played });
        Assert.Equal(new[] { 26, 29 }, Sides(dm.CupMatches(2)[5]));
    }

    [Fact]
    public void RanksSortByPointsThenGoalDifferenceThenGoalsScored()
    {
        List<DataManager.Match> round1 = dm.Matches(0).Where(m => m.Round == 1).ToList();
        // Five results for round 1: home wins of 3-0, 1-0 and 2-1, then draws of 0-0 and 2-2.
        int[][] scores = { new[] { 3, 0 }, new[] { 1, 0 }, new[] { 2, 1 }, new[] { 0, 0 }, new[] { 2, 2 } };
        for (int i = 0; i < 5; i++)
        {
            // League 0's keys start with "0", so a match with ID 7 would be saved as
            // "07ScoreHome".
            string key = "0" + round1[i].MatchID;
            PlayerPrefs.SetInt(key + "ScoreHome", scores[i][0]);
            PlayerPrefs.SetInt(key + "ScoreAway", scores[i][1]);
            PlayerPrefs.SetInt(key + "Played", 1);
        }

        List<DataManager.Rank> ranks = dm.Ranks(0);
        Assert.Equal(10, ranks.Count);
        // 3 points each: +3 first; of the two +1 wins, more goals scored first.
        Assert.Equal(new[] { round1[0].HomeTeamID, round1[2].HomeTeamID, round1[1].HomeTeamID }, ranks.Take(3).Select(r => r.TeamID));
        // The draws (2-2 above 0-0), then the losers: -1 with a goal, -1 without, -3.
        Assert.Equal(new[] { round1[4].HomeTeamID, round1[4].AwayTeamID }.OrderBy(t => t), ranks.Skip(3).Take(2).Select(r => r.TeamID));
        Assert.Equal(new[] { round1[2].AwayTeamID, round1[1].AwayTeamID, round1[0].AwayTeamID }, ranks.Skip(7).Select(r => r.TeamID));
        DataManager.Rank leader = ranks[0];
        // The 3-0 winner's row: one played, one won, none drawn or lost, 3 scored, 0 conceded, 3
        // points.
        Assert.Equal(new[] { 1, 1, 0, 0, 3, 0, 3 }, new[] { leader.MatchesPlayed, leader.Win, leader.Draw, leader.Loss, leader.GoalPro, leader.GoalCon, leader.Points });

        // The news figures come from the same table.
        Assert.Equal(dm.Teams(99)[round1[0].HomeTeamID].TeamName, dm.GetLeaderName(0));
        Assert.Equal(dm.Teams(99)[round1[0].AwayTeamID].TeamName, dm.GetLastName(0));
        // Second place also has 3 points, so the gap is 3 - 3 = 0.
        Assert.Equal(0, dm.GetPointsDifferenceLeaderSecond(0));
        Assert.Equal(1, dm.GetMatchesPlayed(0));
    }

    [Fact]
    public void GetWinnerTeamIDAddsBothLegsByTeamAndIs999WhileLevel()
    {
        // Matches 0 and 4 are the two legs of one tie. With neither played the aggregate is 0-0,
        // so the result is 999.
        Assert.Equal(999, dm.GetWinnerTeamID(0, 0, 4));

        SaveCup(0, 0, 0, 7, 1, 0);
        // After the first leg alone, 1-0, team 0 leads and is already named the winner.
        Assert.Equal(0, dm.GetWinnerTeamID(0, 0, 4));
        // The semi-final shows the side known so far, 999 for the other.
        Assert.Equal(new[] { 0, 999 }, Sides(dm.CupMatches(0)[8]));

        // Second leg at team 7's ground: 2-1 makes it 2-2 on aggregate, 3-1 puts 7 through.
        SaveCup(0, 4, 7, 0, 2, 1);
        Assert.Equal(999, dm.GetWinnerTeamID(0, 0, 4));
        SaveCup(0, 4, 7, 0, 3, 1);
        Assert.Equal(7, dm.GetWinnerTeamID(0, 0, 4));
        // The semi-final's home side follows the aggregate and is now team 7.
        Assert.Equal(7, dm.CupMatches(0)[8].HomeTeamID);
    }

    [Fact]
    public void SimulationKeepsPlayedResultsAndNeverLeavesACupTieLevel()
    {
        // A fixed seed makes the simulated scores the same on every run.
        UnityEngine.Random.InitState(42);

        PlayerPrefs.SetInt("4" + 0 + "ScoreHome", 0);
        PlayerPrefs.SetInt("4" + 0 + "ScoreAway", 0);
        PlayerPrefs.SetInt("4" + 0 + "Played", 1);
        // Match 0 of league 4 is in round 1 and already played. The simulation must keep its 0-0
        // and play only the rest of round 1.
        dm.SimulateMatches(4, 1);
        List<DataManager.Match> matches = dm.Matches(4);
        Assert.Equal(new[] { 0, 0 }, new[] { matches[0].ScoreHome, matches[0].ScoreAway });
        Assert.All(matches, m => Assert.Equal(m.Round == 1 ? 1 : 0, m.Played));

        // The player's first leg, already played, in league 0's cup.
        SaveCup(0, 0, 0, 7, 2, 1);
        // Each pair holds a tie's first and second leg: quarter-finals use 0 to 7, semi-finals 8
        // to 11, and the final 12 and 13. rounds lists the legs that each of the six cup rounds
        // plays.
        int[][] ties = { new[] { 0, 4 }, new[] { 1, 5 }, new[] { 2, 6 }, new[] { 3, 7 }, new[] { 8, 10 }, new[] { 9, 11 }, new[] { 12, 13 } };
        int[][] rounds = { new[] { 0, 1, 2, 3 }, new[] { 4, 5, 6, 7 }, new[] { 8, 9 }, new[] { 10, 11 }, new[] { 12 }, new[] { 13 } };
        for (int league = 0; league < 10; league++)
        {
            for (int round = 0; round < 6; round++)
            {
                dm.SimulateCupMatches(league, round);
                List<DataManager.CupMatch> cup = dm.CupMatches(league);
                foreach (int id in rounds[round])
                {
                    Assert.Equal(1, cup[id].Played);
                    Assert.Equal(cup[id].HomeTeamID, PlayerPrefs.GetInt("Cup" + league + id + "HomeTeamID"));
                    int[] tie = ties.First(t => t.Contains(id));
                    // This is checked after every leg, the first included, so a simulated first
                    // leg may not end level either.
                    Assert.NotEqual(999, dm.GetWinnerTeamID(league, tie[0], tie[1]));
                }
            }
            int champion = dm.GetWinnerTeamID(league, 12, 13);
            // The eight drawn sides here are teams 10n to 10n + 7, so the champion must be one of
            // them.
            Assert.InRange(champion, 10 * league, 10 * league + 7);
        }
        DataManager.CupMatch kept = dm.CupMatches(0)[0];
        // The player's saved first leg in league 0 survives all six rounds of simulation
        // unchanged.
        Assert.Equal(new[] { 0, 7, 2, 1 }, new[] { kept.HomeTeamID, kept.AwayTeamID, kept.ScoreHome, kept.ScoreAway });
    }

    [Fact]
    public void RelationsEnergyAndFatigueStayBetweenZeroAndOne()
    {
        dm.ResetAllRelations();
        Assert.All(dm.GetAllRelations(), r => Assert.Equal(0.5f, r));
        // Each of the eight relations starts at 0.5 and is clamped to 0 to 1. For example, 0.5 + 1
        // = 1.5 gives 1, 0.5 - 1 gives 0, and 0.5 + 0.6 = 1.1 gives 1.
        dm.AddAllRelations(new float[] { 1f, -1f, 0.2f, -0.2f, 0f, 0f, 0.6f, -0.6f });
        float[] relations = dm.GetAllRelations();
        float[] expected = { 1f, 0f, 0.7f, 0.3f, 0.5f, 0.5f, 1f, 0f };
        for (int i = 0; i < 8; i++)
        {
            // The precision is 5 digits because float sums such as 0.5 + 0.2 are not exact.
            Assert.Equal(expected[i], relations[i], 5);
        }
        Assert.Equal(0f, dm.FansRelation());

        // Energy is clamped the same way: -5 floors it at 0, +0.3 then gives 0.3, and +5 caps it
        // at 1.
        dm.AddPlayerEnergy(-5f);
        Assert.Equal(0f, dm.PlayerEnergy());
        dm.AddPlayerEnergy(0.3f);
        Assert.Equal(0.3f, dm.PlayerEnergy(), 5);
        dm.AddPlayerEnergy(5f);
        Assert.Equal(1f, dm.PlayerEnergy());

        dm.ResetPlayerFadiga();
        // +2 caps PlayerFadiga at 1, -0.5 leaves 0.5, and -1 floors it at 0.
        dm.AddPlayerFadiga(2f);
        Assert.Equal(1f, dm.PlayerFadiga());
        dm.AddPlayerFadiga(-0.5f);
        Assert.Equal(0.5f, dm.PlayerFadiga(), 5);
        dm.AddPlayerFadiga(-1f);
        Assert.Equal(0f, dm.PlayerFadiga());
    }

    [Fact]
    public void ExperienceIsTheAverageOfTheSixStatsInWholeLevels()
    {
        // With the store empty, a shoot of 599 makes the six-stat sum 599, an average under 100,
        // so level 0. One pass point brings the sum to 600 and level 1.
        dm.AddPlayerShoot(599);
        Assert.Equal(0, dm.PlayerExperience());
        dm.AddPlayerPass(1);
        Assert.Equal(1, dm.PlayerExperience());

        dm.AddPlayerShoot(100);
        dm.AddPlayerStamina(100);
        dm.AddPlayerSpeed(100);
        dm.AddPlayerDefense(100);
        dm.AddPlayerControl(100);
        Assert.Equal(1, dm.PlayerExperience());
        dm.AddPlayerPass(100);
        // Adding 100 to five stats gives a sum of 1100, average about 183, still level 1. Pass
        // +100 makes 1200, average 200, level 2.
        Assert.Equal(2, dm.PlayerExperience());
        Assert.Equal(699, dm.PlayerShoot());

        dm.ResetPlayerExperience();
        Assert.Equal(0, dm.PlayerExperience());
    }

    /// <summary>
    /// Writes all five keys of a played cup leg, for example "Cup01HomeTeamID" for league 0, match
    /// 1. The team IDs are saved along with the scores.
    /// </summary>
    void SaveCup(int league, int matchID, int home, int away, int scoreHome, int scoreAway)
    {
        string key = "Cup" + league + matchID;
        PlayerPrefs.SetInt(key + "HomeTeamID", home);
        PlayerPrefs.SetInt(key + "AwayTeamID", away);
        PlayerPrefs.SetInt(key + "ScoreHome", scoreHome);
        PlayerPrefs.SetInt(key + "ScoreAway", scoreAway);
        PlayerPrefs.SetInt(key + "Played", 1);
    }

    static int[] Sides(DataManager.CupMatch match)
    {
        return new[] { match.HomeTeamID, match.AwayTeamID };
    }
}
