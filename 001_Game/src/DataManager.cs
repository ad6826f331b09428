using System;
using System.Collections.Generic;
using UnityEngine;

// Placeholder until the managers issue writes it: the members its callers use.
public class DataManager : MonoBehaviour
{
    public static DataManager instance;

    public class Team { public int TeamID; public string TeamName; }
    public class League { public int LeagueID; public string LeagueName; public Color LeagueColor1; public Color LeagueColor2; public Color LeagueColor3; public Color LeagueColor4; }
    public class Rank { public int TeamID; public int MatchesPlayed; public int Win; public int Draw; public int Loss; public int GoalPro; public int GoalCon; public int Points; }
    public class Match { public int MatchID; public int Round; public int HomeTeamID; public int AwayTeamID; public int ScoreHome; public int ScoreAway; public int Played; }
    public class CupMatch { public int MatchID; public int HomeTeamID; public int AwayTeamID; public int ScoreHome; public int ScoreAway; public int Played; }
    public class LastStanding { public int LeagueID; public int TeamID; public int Position; }
    public class CompetitionCalendar { public int Week; public string Competition; public int Round; }

    void Awake() { instance = this; }

    public List<League> Leagues() { throw new NotImplementedException(); }
    public List<Team> Teams(int leagueID) { throw new NotImplementedException(); }
    public List<Team> WorldTeams() { throw new NotImplementedException(); }
    public List<CompetitionCalendar> CompetitionsCalendar() { throw new NotImplementedException(); }
    public List<Match> Matches(int leagueID) { throw new NotImplementedException(); }
    public List<CupMatch> CupMatches(int leagueID) { throw new NotImplementedException(); }
    public List<Rank> Ranks(int leagueID) { throw new NotImplementedException(); }
    public List<LastStanding> LastStandings(int leagueID) { throw new NotImplementedException(); }
    public void AddLastStanding(int leagueID, int teamID, int position) { throw new NotImplementedException(); }
    public int GetWinnerTeamID(int leagueID, int match, int nextMatch) { throw new NotImplementedException(); }
    public void SimulateMatches(int leagueID, int round) { throw new NotImplementedException(); }
    public void SimulateCupMatches(int leagueID, int roundIndex) { throw new NotImplementedException(); }
    public int Week() { throw new NotImplementedException(); }
    public void NewWeek() { throw new NotImplementedException(); }
    public void ResetWeek() { throw new NotImplementedException(); }
    public int Day() { throw new NotImplementedException(); }
    public void NewDay() { throw new NotImplementedException(); }
    public void ResetDay() { throw new NotImplementedException(); }
    public int Season() { throw new NotImplementedException(); }
    public void NewSeason() { throw new NotImplementedException(); }
    public void ResetSeason() { throw new NotImplementedException(); }
    public void ResetMatches() { throw new NotImplementedException(); }
    public void ResetCupMatches() { throw new NotImplementedException(); }
    public void ResetChampion() { throw new NotImplementedException(); }
    public void ResetCupChampion() { throw new NotImplementedException(); }
    public void ResetWinner() { throw new NotImplementedException(); }
    public string GetPlayerName() { throw new NotImplementedException(); }
    public void SetPlayerName(string name) { throw new NotImplementedException(); }
    public int PlayerTeamID() { throw new NotImplementedException(); }
    public void SetPlayerTeamID(int teamID) { throw new NotImplementedException(); }
    public int PlayerLeagueID() { throw new NotImplementedException(); }
    public void SetPlayerLeagueID(int leagueID) { throw new NotImplementedException(); }
    public int PlayerBody() { throw new NotImplementedException(); }
    public void SetPlayerBody(int id) { throw new NotImplementedException(); }
    public int PlayerHair() { throw new NotImplementedException(); }
    public void SetPlayerHair(int id) { throw new NotImplementedException(); }
    public int PlayerShoes() { throw new NotImplementedException(); }
    public void SetPlayerShoes(int id) { throw new NotImplementedException(); }
    public int PlayerShoot() { throw new NotImplementedException(); }
    public void AddPlayerShoot(int value) { throw new NotImplementedException(); }
    public void ResetPlayerShoot() { throw new NotImplementedException(); }
    public int PlayerStamina() { throw new NotImplementedException(); }
    public void AddPlayerStamina(int value) { throw new NotImplementedException(); }
    public void ResetPlayerStamina() { throw new NotImplementedException(); }
    public int PlayerSpeed() { throw new NotImplementedException(); }
    public void AddPlayerSpeed(int value) { throw new NotImplementedException(); }
    public void ResetPlayerSpeed() { throw new NotImplementedException(); }
    public int PlayerDefense() { throw new NotImplementedException(); }
    public void AddPlayerDefense(int value) { throw new NotImplementedException(); }
    public void ResetPlayerDefense() { throw new NotImplementedException(); }
    public int PlayerControl() { throw new NotImplementedException(); }
    public void AddPlayerControl(int value) { throw new NotImplementedException(); }
    public void ResetPlayerControl() { throw new NotImplementedException(); }
    public int PlayerPass() { throw new NotImplementedException(); }
    public void AddPlayerPass(int value) { throw new NotImplementedException(); }
    public void ResetPlayerPass() { throw new NotImplementedException(); }
    public int PlayerExperience() { throw new NotImplementedException(); }
    public void ResetPlayerExperience() { throw new NotImplementedException(); }
    public float PlayerEnergy() { throw new NotImplementedException(); }
    public void AddPlayerEnergy(float value) { throw new NotImplementedException(); }
    public float PlayerFadiga() { throw new NotImplementedException(); }
    public void AddPlayerFadiga(float value) { throw new NotImplementedException(); }
    public void ResetPlayerFadiga() { throw new NotImplementedException(); }
    public int PlayerSalary() { throw new NotImplementedException(); }
    public void AddPlayerSalary(int value) { throw new NotImplementedException(); }
    public void ResetPlayerSalary() { throw new NotImplementedException(); }
    public int PlayerGoals() { throw new NotImplementedException(); }
    public void AddPlayerGoals(int value) { throw new NotImplementedException(); }
    public void ResetPlayerGoals() { throw new NotImplementedException(); }
    public int PlayerGoalBonus() { throw new NotImplementedException(); }
    public void SetPlayerGoalBonus(int value) { throw new NotImplementedException(); }
    public int PlayerWinBonus() { throw new NotImplementedException(); }
    public void SetPlayerWinBonus(int value) { throw new NotImplementedException(); }
    public int PlayerDefenseBonus() { throw new NotImplementedException(); }
    public void SetPlayerDefenseBonus(int value) { throw new NotImplementedException(); }
    public void SetPlayerLeagueBonus(int value) { throw new NotImplementedException(); }
    public void SetPlayerCupBonus(int value) { throw new NotImplementedException(); }
    public void SetPlayerWorldBonus(int value) { throw new NotImplementedException(); }
    public int BonusToPay() { throw new NotImplementedException(); }
    public void SetBonusToPay(int value) { throw new NotImplementedException(); }
    public int SavedGame() { throw new NotImplementedException(); }
    public void SetSavedGame(int value) { throw new NotImplementedException(); }
    public int NewGameCount() { throw new NotImplementedException(); }
    public void NewGameCountAdd() { throw new NotImplementedException(); }
    public float[] GetAllRelations() { throw new NotImplementedException(); }
    public void AddAllRelations(float[] values) { throw new NotImplementedException(); }
    public void ResetAllRelations() { throw new NotImplementedException(); }
    public float FansRelation() { throw new NotImplementedException(); }
    public string GetLeaderName(int leagueID) { throw new NotImplementedException(); }
    public int GetLeaderWins(int leagueID) { throw new NotImplementedException(); }
    public int GetLeaderPoints(int leagueID) { throw new NotImplementedException(); }
    public int GetLeaderGoalsPro(int leagueID) { throw new NotImplementedException(); }
    public int GetLeaderLoss(int leagueID) { throw new NotImplementedException(); }
    public string GetSecondLeaderName(int leagueID) { throw new NotImplementedException(); }
    public string GetLastName(int leagueID) { throw new NotImplementedException(); }
    public int GetLastLosses(int leagueID) { throw new NotImplementedException(); }
    public int GetLastGoalsCon(int leagueID) { throw new NotImplementedException(); }
    public int GetLastPoints(int leagueID) { throw new NotImplementedException(); }
    public string GetBestAttackName(int leagueID) { throw new NotImplementedException(); }
    public int GetBestAttackGoals(int leagueID) { throw new NotImplementedException(); }
    public string GetBestDeffenceName(int leagueID) { throw new NotImplementedException(); }
    public int GetBestDeffenceGoals(int leagueID) { throw new NotImplementedException(); }
    public int GetPointsDifferenceLeaderSecond(int leagueID) { throw new NotImplementedException(); }
    public int GetMatchesPlayed(int leagueID) { throw new NotImplementedException(); }
}
