/*
 * Plays matches through the host's command lines on a fresh league-3 career from the base class,
 * then reads the game state, label texts and MatchManager fields to check scoring, restarts after
 * the ball goes out, the character's armed kicks, keeper positioning, substitution for low energy
 * and cup extra time. StartMatch stores in home whether the player's team is the home side, and
 * Character, GoalFor and GoalAgainst are derived from it, so a test must call StartMatch, or set
 * home itself, before using them. Scores and counters are read through that side, so the tests
 * hold whichever side the draw gives the player.
 */
using UnityEngine;
using Xunit;

// The match and the rules it rests on, played through the start: the ball's touches and
// the zones it enters are the physics engine's messages, given by `contact` and `trigger`.
public class MatchTests : GameTest
{
    static MatchManager Match { get { return MatchManager.instance; } }

    /// <summary>
    /// True when the player's team is the home side of the match just started; false until
    /// StartMatch or the first test sets it.
    /// </summary>
    bool home;

    // The player's next match opened and started, with play released after the kick-off pause.
    void StartMatch()
    {
        Run("click UniformSelection", "click OpenMatch", "click StartMatch", "wait 2.5");
        // Read only after the match is opened, so it compares against the teams of this match.
        home = Game.currentHomeTeam == Data.PlayerTeamID();
    }

    /// <summary>
    /// The player's character is player 3 of its side, the same index PlayMatch uses for the
    /// player's goals; the two goal triggers swap with the side, so GoalFor always scores for the
    /// player's team.
    /// </summary>
    string Character { get { return home ? "Home3" : "Away3"; } }
    string GoalFor { get { return home ? "GolNorte" : "GolSul"; } }
    string GoalAgainst { get { return home ? "GolSul" : "GolNorte"; } }

    [Fact]
    public void MatchRunsFromKickOffToTheNewspaper()
    {
        NewCareer();
        Run("click UniformSelection", "click OpenMatch");
        Assert.Equal(GameState.MatchOpening, State);
        Assert.Equal(Data.Teams(99)[Game.currentAwayTeam].TeamName, Text("MatchOpeningAwayTeamLabel"));
        Run("click StartMatch", "wait 2.5");
        // Set here rather than through StartMatch because the opening screen is checked between
        // OpenMatch and StartMatch.
        home = Game.currentHomeTeam == Data.PlayerTeamID();
        Assert.Equal(GameState.MatchPlay, State);
        // A second of waiting while paused must leave the clock text unchanged.
        string clock = Text("MatchTimeLabel");
        Assert.StartsWith("09:", clock);
        Run("click MatchPause", "wait 1");
        Assert.Equal(clock, Text("MatchTimeLabel"));
        // PreviousGUI leaves the pause; a goal is a contact by the character followed by the goal
        // trigger, with the same 6.5-second wait PlayMatch leaves after each goal.
        Run("click PreviousGUI", "contact " + Character, "trigger " + GoalFor, "wait 6.5");
        Assert.Equal(home ? "1-0" : "0-1", Text("MatchScoreboardLabel"));
        Assert.Equal(1, Data.PlayerGoals());
        // The character's own goal counts for the other side and is not the character's goal.
        Run("contact " + Character, "trigger " + GoalAgainst, "wait 6.5", "contact " + Character, "trigger " + GoalFor, "wait 6.5");
        // The scoreboard reads home-away: with the player home that is 2 goals for, 1 against.
        Assert.Equal(home ? "2-1" : "1-2", Text("MatchScoreboardLabel"));
        Assert.Equal(2, Data.PlayerGoals());
        // 90 seconds of frame time end the first half; another 90 after StartMatch end the match.
        Run("wait 90");
        Assert.Equal(GameState.MatchHalfTime, State);
        Assert.Equal(Data.Teams(99)[Game.currentHomeTeam].TeamName, Text("MatchStatsHomeLabel5"));
        Run("click StartMatch", "wait 1");
        Assert.Equal(GameState.MatchPlay, State);
        Run("wait 90");
        Assert.Equal(GameState.MatchEnd, State);
        // MatchStatsHomeLabel0 holds the home side's goals: 2 when the player is home, otherwise
        // the single own goal.
        Assert.Equal(home ? "2" : "1", Text("MatchStatsHomeLabel0"));
        Assert.Equal(1, Data.Matches(3)[Game.currentMatchID].Played);
        // Two goals (2 x 25), a goal against (no defense bonus) and the win (50).
        Assert.Equal(100, Data.BonusToPay());
        // The finished match moves the day from 0 to 1.
        Assert.Equal(1, Data.Day());
        Run("click EndGame", "wait 0.6");
        Assert.Equal(GameState.Newspapper, State);
        Assert.Contains("gol", News("NewsCLabel").NewsTags);
    }

    [Fact]
    public void ABallOutGoesToTheSideThatDidNotTouchItLast()
    {
        NewCareer();
        StartMatch();
        // Over the north end line: an away touch gives home a corner, a home touch the away
        // goalkeeper a goal kick.
        Run("contact Away1", "trigger FundoNorteLeste", "wait 5.1");
        // A corner sets homeCorner and selects HomeTeam[5] to take it; after the 5.1-second wait
        // the ball has been set moving again.
        Assert.Equal(1, Match.homeCorner);
        Assert.Same(Game.HomeTeam[5], Match.selectedPlayer);
        Assert.True(Match.isLastTouchHome);
        Assert.NotEqual(Vector3.zero, Game.ballObject.GetComponent<Rigidbody>().velocity);
        Run("contact Home1", "trigger FundoNorteOeste", "wait 5.1");
        // The corner count stays at 1 while the away keeper, AwayTeam[0], is selected for the goal
        // kick.
        Assert.Equal(1, Match.homeCorner);
        Assert.Same(Game.AwayTeam[0], Match.selectedPlayer);
        Assert.False(Match.isLastTouchHome);
        // Over a sideline the other side throws in.
        Run("contact Home1", "trigger LateralOeste", "wait 5.1");
        Assert.Same(Game.AwayTeam[5], Match.selectedPlayer);
        Assert.False(Match.isLastTouchHome);
        // stopedGame false shows play resumed after the throw-in.
        Assert.False(Match.stopedGame);
    }

    [Fact]
    public void TheCharactersArmedPassAndShotCountForItsSide()
    {
        NewCareer();
        StartMatch();
        // The click arms the kick and the character's next contact fires it: the shot leaves with
        // vertical speed 6 and positive z when home, negative when away.
        Run("click CharacterShot", "contact " + Character);
        Assert.Equal(1, home ? Match.homeShoots : Match.awayShoots);
        Vector3 shot = Game.ballObject.GetComponent<Rigidbody>().velocity;
        Assert.Equal(6f, shot.y);
        Assert.True(home ? shot.z > 0 : shot.z < 0);
        Assert.True(Match.isLastTouchCharacter);
        // Read before the pass because the pass counter need not be zero after the shot.
        int passes = home ? Match.homePasses : Match.awayPasses;
        Run("click CharacterPass", "contact " + Character);
        Assert.Equal(passes + 1, home ? Match.homePasses : Match.awayPasses);
        Assert.Equal(3f, Game.ballObject.GetComponent<Rigidbody>().velocity.y);
    }

    [Fact]
    public void AKeeperGoesIntoTheSideZoneOfItsGoalThatTheBallEnters()
    {
        NewCareer();
        StartMatch();
        // Sul zones move the home keeper, Norte zones the away keeper; the zone x is checked to be
        // non-zero so the 1.25 range shows a move to the side zone.
        foreach (string zone in new[] { "GoalkeeperZoneSul1", "GoalkeeperZoneNorte2" })
        {
            Run("trigger " + zone);
            GameObject keeper = zone.Contains("Sul") ? Game.HomeTeam[0] : Game.AwayTeam[0];
            Vector3 zonePosition = Example.Host.Find(zone).transform.position;
            Assert.NotEqual(0f, zonePosition.x);
            Assert.InRange(keeper.transform.position.x, zonePosition.x - 1.25f, zonePosition.x + 1.25f);
        }
    }

    [Fact]
    public void ATiredPlayerIsSubstitutedAndTheMatchIsWatchedFast()
    {
        NewCareer();
        // A new career starts at energy 1, so this leaves about 0.3: the player is still on after
        // 30 seconds, substituted by 40, the character is no longer controlled, and closing the
        // notice sets time scale 4.
        Data.AddPlayerEnergy(-0.7f);
        StartMatch();
        Run("wait 30");
        Assert.Equal(GameState.MatchPlay, State);
        Run("wait 10");
        Assert.Equal(GameState.WatchGame, State);
        Assert.False(Game.characterBehaviour.isCharacter);
        Run("click CloseNotification");
        Assert.Equal(4f, Time.timeScale);
    }

    [Fact]
    public void ALevelCupTieGoesToExtraTimeAndItsFirstGoalEndsIt()
    {
        NewCareer();
        // Six NewWeek calls from week 1 reach week 7, whose match for the player is a cup match.
        for (int week = 1; week < 7; week++)
        {
            Data.NewWeek();
        }
        StartMatch();
        Assert.True(Game.isCurrentCupMatch);
        Run("wait 90", "click StartMatch", "wait 90");
        Assert.Equal(GameState.MatchEnd, State);
        // A level cup tie ends regulation in extra time with the day still 0; the first goal of
        // extra time ends the match within 3.5 seconds and moves the day to 1.
        Assert.True(Match.isExtraTime);
        Assert.Equal(0, Data.Day());
        Run("click EndGame", "wait 2.5");
        Assert.Equal(GameState.MatchPlay, State);
        Run("contact " + Character, "trigger " + GoalFor, "wait 3.5");
        Assert.Equal(GameState.MatchEnd, State);
        Assert.False(Match.isExtraTime);
        Assert.Equal(1, Data.Day());
        int first = Game.currentMatchID;
        // GetWinnerTeamID is given league 3, this match ID and that ID plus 4, and must return the
        // player's team.
        Assert.Equal(Data.PlayerTeamID(), Data.GetWinnerTeamID(3, first, first + 4));
    }
}
