using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Holds the career's data: leagues, teams, the season calendar, league and cup fixtures, tables,
/// the player's attributes and relations. Every value that changes is kept in PlayerPrefs, under
/// the same keys that MatchManager and GameManager write, so nothing is cached between calls: each
/// list is built anew from code and PlayerPrefs on every call.
/// </summary>
public class DataManager : MonoBehaviour {

	/// <summary>
	/// Set in Awake. Other managers read it in their own Awake or Start.
	/// </summary>
	public static DataManager instance;

	/// <summary>
	/// TeamID is the team's index in Teams(99): league n holds ids 10n to 10n+9.
	/// </summary>
	public class Team {
		public int TeamID{ get; set; }
		public string TeamName{ get; set; }
	}

	/// <summary>
	/// Leagues 0 to 9 are the national leagues, 10 the world league.
	/// </summary>
	public class League {
		public int LeagueID{ get; set; }
		public string LeagueName{ get; set; }
		public Color LeagueColor1{ get; set; }
		public Color LeagueColor2{ get; set; }
		public Color LeagueColor3{ get; set; }
		public Color LeagueColor4{ get; set; }
	}

	/// <summary>
	/// One line of a league table, counted from the played matches.
	/// </summary>
	public class Rank {
		public int TeamID{ get; set; }
		public int MatchesPlayed{ get; set; }
		public int Win{ get; set; }
		public int Draw{ get; set; }
		public int Loss{ get; set; }
		public int GoalPro{ get; set; }
		public int GoalCon{ get; set; }
		public int Points{ get; set; }
	}

	/// <summary>
	/// A league fixture. MatchID is the index in Matches(n), Round counts from 1.
	/// </summary>
	public class Match {
		public int MatchID{ get; set; }
		public int Round{ get; set; }
		public int HomeTeamID{ get; set; }
		public int AwayTeamID{ get; set; }
		public int ScoreHome{ get; set; }
		public int ScoreAway{ get; set; }
		public int Played{ get; set; }
	}

	/// <summary>
	/// A cup leg. MatchID is the index in CupMatches(n); a side not known yet is 999.
	/// </summary>
	public class CupMatch {
		public int MatchID{ get; set; }
		public int HomeTeamID{ get; set; }
		public int AwayTeamID{ get; set; }
		public int ScoreHome{ get; set; }
		public int ScoreAway{ get; set; }
		public int Played{ get; set; }
	}

	/// <summary>
	/// Where a team finished last season. The cup draws its quarter-finalists from these and the
	/// world league its teams.
	/// </summary>
	public class LastStanding {
		public int LeagueID{ get; set; }
		public int TeamID{ get; set; }
		public int Position{ get; set; }
	}

	/// <summary>
	/// One week of the season. Competition is "league", "cup", "world" or "end"; Round counts
	/// from 1 within each competition.
	/// </summary>
	public class CompetitionCalendar {
		public int Week{ get; set; }
		public string Competition{ get; set; }
		public int Round{ get; set; }
	}

	// Teams in a league, weeks in a season, relations, and the side that is not known yet.
	const int TeamsPerLeague = 10;
	const int WeeksPerSeason = 44;
	const int RelationsCount = 8;
	public const int NoTeam = 999;

	void Awake(){ instance = this; }

	/* ------------------------------ Leagues and teams ------------------------ */

	/// <summary>
	/// The eleven leagues, LeagueID equal to the index: 0 to 9 national, 10 the world league.
	/// </summary>
	public List<League> Leagues(){
		List<League> leagues = new List<League>();

		AddLeague(leagues, "Aurelian League",
			new Color(0.85f, 0.65f, 0.13f), new Color(0.10f, 0.10f, 0.10f), new Color(1f, 1f, 1f), new Color(0.10f, 0.10f, 0.10f));
		AddLeague(leagues, "Borealis League",
			new Color(0.20f, 0.45f, 0.80f), new Color(0.85f, 0.92f, 1f), new Color(1f, 1f, 1f), new Color(0.05f, 0.15f, 0.35f));
		AddLeague(leagues, "Coral Coast League",
			new Color(1f, 0.50f, 0.45f), new Color(0.10f, 0.55f, 0.60f), new Color(1f, 0.95f, 0.85f), new Color(0.25f, 0.10f, 0.10f));
		AddLeague(leagues, "Dunmore League",
			new Color(0.15f, 0.45f, 0.20f), new Color(0.90f, 0.85f, 0.60f), new Color(1f, 1f, 1f), new Color(0.05f, 0.20f, 0.05f));
		AddLeague(leagues, "Emberland League",
			new Color(0.80f, 0.20f, 0.10f), new Color(1f, 0.75f, 0.20f), new Color(0.15f, 0.05f, 0.05f), new Color(1f, 1f, 1f));
		AddLeague(leagues, "Frostvale League",
			new Color(0.60f, 0.85f, 0.95f), new Color(0.25f, 0.35f, 0.55f), new Color(1f, 1f, 1f), new Color(0.10f, 0.20f, 0.35f));
		AddLeague(leagues, "Granite League",
			new Color(0.45f, 0.45f, 0.50f), new Color(0.80f, 0.80f, 0.80f), new Color(0.95f, 0.30f, 0.10f), new Color(1f, 1f, 1f));
		AddLeague(leagues, "Highmoor League",
			new Color(0.45f, 0.25f, 0.55f), new Color(0.85f, 0.75f, 0.35f), new Color(1f, 1f, 1f), new Color(0.20f, 0.10f, 0.25f));
		AddLeague(leagues, "Ivory Bay League",
			new Color(0.95f, 0.92f, 0.80f), new Color(0.15f, 0.30f, 0.50f), new Color(0.55f, 0.40f, 0.25f), new Color(0.15f, 0.30f, 0.50f));
		AddLeague(leagues, "Jadeport League",
			new Color(0f, 0.60f, 0.45f), new Color(0.95f, 0.95f, 0.90f), new Color(0.10f, 0.25f, 0.20f), new Color(1f, 1f, 1f));
		// liga mundial: os campeões das dez ligas nacionais
		AddLeague(leagues, "World League",
			new Color(0.10f, 0.15f, 0.40f), new Color(0.90f, 0.75f, 0.20f), new Color(1f, 1f, 1f), new Color(0.90f, 0.75f, 0.20f));

		return leagues;
	}

	void AddLeague(List<League> leagues, string name, Color color1, Color color2, Color color3, Color color4){
		leagues.Add(new League{LeagueID = leagues.Count, LeagueName = name, LeagueColor1 = color1, LeagueColor2 = color2, LeagueColor3 = color3, LeagueColor4 = color4});
	}

	/// <summary>
	/// Teams(n) for n below 10: that league's ten teams. Teams(10): the world league's teams.
	/// Any other n (the callers use 99): all 100 teams, TeamID equal to the index, in blocks of ten
	/// per league. Every name has at least five letters and its own first three letters: the
	/// scoreboard shows three, the cup bracket five.
	/// </summary>
	public List<Team> Teams(int leagueID){
		if(leagueID == 10){
			return WorldTeams();
		}

		List<Team> teams = new List<Team>();

		// Aurelian League (0)
		AddTeam(teams, "Ashcombe Rovers");
		AddTeam(teams, "Brackwater Athletic");
		AddTeam(teams, "Carrowmere City");
		AddTeam(teams, "Dunhollow United");
		AddTeam(teams, "Elmstead Town");
		AddTeam(teams, "Fallowby Wanderers");
		AddTeam(teams, "Glenharrow FC");
		AddTeam(teams, "Hollowmere Albion");
		AddTeam(teams, "Ironvale Forge");
		AddTeam(teams, "Juniper Vale SC");

		// Borealis League (1)
		AddTeam(teams, "Kestrel Bay FC");
		AddTeam(teams, "Larkspire Athletic");
		AddTeam(teams, "Marrowdale United");
		AddTeam(teams, "Northgale City");
		AddTeam(teams, "Oakenfold Rangers");
		AddTeam(teams, "Pendlemoor Town");
		AddTeam(teams, "Quarrytown Miners");
		AddTeam(teams, "Ravensholt FC");
		AddTeam(teams, "Saltmarsh Mariners");
		AddTeam(teams, "Thornwick Rovers");

		// Coral Coast League (2)
		AddTeam(teams, "Umberfield United");
		AddTeam(teams, "Vandora SC");
		AddTeam(teams, "Westerby Athletic");
		AddTeam(teams, "Yarrowick Town");
		AddTeam(teams, "Zephyr Point FC");
		AddTeam(teams, "Amberwell City");
		AddTeam(teams, "Blackthorn Rangers");
		AddTeam(teams, "Cindervale Albion");
		AddTeam(teams, "Driftwood Harbour");
		AddTeam(teams, "Eastmere United");

		// Dunmore League (3)
		AddTeam(teams, "Foxhollow FC");
		AddTeam(teams, "Greyhaven City");
		AddTeam(teams, "Harbourne Athletic");
		AddTeam(teams, "Inverleith Rovers");
		AddTeam(teams, "Kingsmere United");
		AddTeam(teams, "Lindenfell Town");
		AddTeam(teams, "Millhaven Wanderers");
		AddTeam(teams, "Nettlecombe FC");
		AddTeam(teams, "Orchard Hill SC");
		AddTeam(teams, "Pinewood Rangers");

		// Emberland League (4)
		AddTeam(teams, "Redbarrow United");
		AddTeam(teams, "Stonereach Athletic");
		AddTeam(teams, "Tidewater FC");
		AddTeam(teams, "Underhill Town");
		AddTeam(teams, "Vexford City");
		AddTeam(teams, "Willowmere Rovers");
		AddTeam(teams, "Yewdale Albion");
		AddTeam(teams, "Zinnia SC");
		AddTeam(teams, "Alderholt United");
		AddTeam(teams, "Briarwood FC");

		// Frostvale League (5)
		AddTeam(teams, "Copperdeep Athletic");
		AddTeam(teams, "Deepwell Town");
		AddTeam(teams, "Everglade FC");
		AddTeam(teams, "Fernholt Rovers");
		AddTeam(teams, "Goldmoor City");
		AddTeam(teams, "Heathmoor United");
		AddTeam(teams, "Isenmoor Rangers");
		AddTeam(teams, "Jasperton FC");
		AddTeam(teams, "Kettlewick Town");
		AddTeam(teams, "Lowmarsh Athletic");

		// Granite League (6)
		AddTeam(teams, "Maplecross United");
		AddTeam(teams, "Nightfall FC");
		AddTeam(teams, "Oldspire Rovers");
		AddTeam(teams, "Pebblestrand Town");
		AddTeam(teams, "Quillon SC");
		AddTeam(teams, "Rosehaven City");
		AddTeam(teams, "Silverbrook Athletic");
		AddTeam(teams, "Tanglewood FC");
		AddTeam(teams, "Upperwick United");
		AddTeam(teams, "Valemont Rangers");

		// Highmoor League (7)
		AddTeam(teams, "Whitcombe Town");
		AddTeam(teams, "Yorkfell FC");
		AddTeam(teams, "Zenith Athletic");
		AddTeam(teams, "Applemoor Rovers");
		AddTeam(teams, "Burnside United");
		AddTeam(teams, "Castlemarsh City");
		AddTeam(teams, "Dovecote FC");
		AddTeam(teams, "Emberton Town");
		AddTeam(teams, "Flintmoor Athletic");
		AddTeam(teams, "Gull Harbour FC");

		// Ivory Bay League (8)
		AddTeam(teams, "Hawksmoor United");
		AddTeam(teams, "Inglewick Town");
		AddTeam(teams, "Kilnhaven Rovers");
		AddTeam(teams, "Lantern Bay FC");
		AddTeam(teams, "Moorcroft City");
		AddTeam(teams, "Nuthatch Athletic");
		AddTeam(teams, "Ormswold United");
		AddTeam(teams, "Pollard Town");
		AddTeam(teams, "Rivermouth FC");
		AddTeam(teams, "Sandmere Rovers");

		// Jadeport League (9)
		AddTeam(teams, "Tollgate Athletic");
		AddTeam(teams, "Ulverby FC");
		AddTeam(teams, "Vintner Reach SC");
		AddTeam(teams, "Wrenfield United");
		AddTeam(teams, "Yellowfen Town");
		AddTeam(teams, "Zircon Bay FC");
		AddTeam(teams, "Arrowmere City");
		AddTeam(teams, "Bellhaven Rovers");
		AddTeam(teams, "Crestmoor Athletic");
		AddTeam(teams, "Dawnport United");

		if(leagueID >= 0 && leagueID < 10){
			return teams.GetRange(leagueID * TeamsPerLeague, TeamsPerLeague);
		}
		return teams;
	}

	void AddTeam(List<Team> teams, string name){
		teams.Add(new Team{TeamID = teams.Count, TeamName = name});
	}

	/// <summary>
	/// The world league's ten teams: each national league's last champion, in league order. The
	/// ids are fixed for the season by ResetMatches, so that a season's world results stay with
	/// the teams that played them when the last standings are rewritten at the season's end.
	/// </summary>
	public List<Team> WorldTeams(){
		List<Team> allTeams = Teams(99);
		List<Team> worldTeams = new List<Team>();
		for(int i = 0; i < 10; i++){
			worldTeams.Add(allTeams[WorldTeamID(i)]);
		}
		return worldTeams;
	}

	// The world team coming from league i: the one fixed for the season, or else (before any
	// ResetMatches) that league's last champion.
	int WorldTeamID(int i){ return PlayerPrefs.GetInt("world-team-" + i, LastStandingTeamID(i, 0)); }

	// The ids of a league's ten teams, in the order the fixtures use.
	List<int> LeagueTeamIDs(int leagueID){
		List<int> ids = new List<int>();
		for(int i = 0; i < TeamsPerLeague; i++){
			ids.Add(leagueID == 10 ? WorldTeamID(i) : leagueID * TeamsPerLeague + i);
		}
		return ids;
	}

	/* ------------------------------ Calendar ------------------------ */

	/// <summary>
	/// The season's 44 weeks, indexed by Week() - 1. Cup rounds 1 to 6 fall in weeks 7, 15, 22,
	/// 29, 36 and 43, and "end" in week 44. The other weeks alternate league and world rounds,
	/// league first (L1, W1, L2, W2...), until both have had their 18 rounds in week 41; week 42,
	/// the one left over, is league round 19, which has no fixtures.
	/// </summary>
	public List<CompetitionCalendar> CompetitionsCalendar(){
		List<CompetitionCalendar> calendar = new List<CompetitionCalendar>();
		int[] cupWeeks = new int[]{ 7, 15, 22, 29, 36, 43 };
		int leagueRound = 0;
		int worldRound = 0;

		for(int week = 1; week <= WeeksPerSeason; week++){
			int cupRound = System.Array.IndexOf(cupWeeks, week) + 1;
			if(week == WeeksPerSeason){
				calendar.Add(new CompetitionCalendar{Week = week, Competition = "end", Round = 1});
			}else if(cupRound > 0){
				calendar.Add(new CompetitionCalendar{Week = week, Competition = "cup", Round = cupRound});
			}else if(leagueRound == worldRound){
				leagueRound++;
				calendar.Add(new CompetitionCalendar{Week = week, Competition = "league", Round = leagueRound});
			}else{
				worldRound++;
				calendar.Add(new CompetitionCalendar{Week = week, Competition = "world", Round = worldRound});
			}
		}
		return calendar;
	}

	/* ------------------------------ League matches ------------------------ */

	/// <summary>
	/// The 90 fixtures of league n (10: the world league), a double round robin: 18 rounds of five
	/// matches, every team once a round, rounds 10 to 18 repeating rounds 1 to 9 with home and away
	/// swapped. Results come from the keys MatchManager.EndPeriod writes: n + MatchID +
	/// "ScoreHome" / "ScoreAway" / "Played".
	/// </summary>
	public List<Match> Matches(int leagueID){
		List<int> ids = LeagueTeamIDs(leagueID);
		List<Match> matches = new List<Match>();

		for(int round = 0; round < 18; round++){
			// método do círculo: o time 9 fica parado, os outros nove giram uma casa por rodada
			int r = round % 9;
			for(int i = 0; i < 5; i++){
				int a = (i == 0) ? 9 : (r + i) % 9;
				int b = (i == 0) ? r : (r + 9 - i) % 9;
				// home and away alternate so that no team is always home in the first half
				bool aHome = (i == 0) ? (r % 2 == 0) : (i % 2 == 0);
				if(round >= 9){
					aHome = !aHome;
				}
				int home = aHome ? ids[a] : ids[b];
				int away = aHome ? ids[b] : ids[a];

				int matchID = matches.Count;
				string key = leagueID.ToString() + matchID;
				matches.Add(new Match{
					MatchID = matchID,
					Round = round + 1,
					HomeTeamID = home,
					AwayTeamID = away,
					ScoreHome = PlayerPrefs.GetInt(key + "ScoreHome"),
					ScoreAway = PlayerPrefs.GetInt(key + "ScoreAway"),
					Played = PlayerPrefs.GetInt(key + "Played")});
			}
		}
		return matches;
	}

	/// <summary>
	/// League n's table from its played matches, all ten teams included: 3 points a win, 1 a draw,
	/// sorted by points, then goal difference, then goals scored (then TeamID, to keep it stable).
	/// </summary>
	public List<Rank> Ranks(int leagueID){
		List<Rank> ranks = new List<Rank>();
		Dictionary<int, Rank> byTeam = new Dictionary<int, Rank>();
		foreach(int teamID in LeagueTeamIDs(leagueID)){
			Rank rank = new Rank{TeamID = teamID};
			ranks.Add(rank);
			byTeam[teamID] = rank;
		}

		foreach(Match match in Matches(leagueID)){
			if(match.Played != 1){
				continue;
			}
			CountResult(byTeam[match.HomeTeamID], match.ScoreHome, match.ScoreAway);
			CountResult(byTeam[match.AwayTeamID], match.ScoreAway, match.ScoreHome);
		}

		ranks.Sort((x, y) => {
			if(x.Points != y.Points) return y.Points.CompareTo(x.Points);
			int difference = (y.GoalPro - y.GoalCon).CompareTo(x.GoalPro - x.GoalCon);
			if(difference != 0) return difference;
			if(x.GoalPro != y.GoalPro) return y.GoalPro.CompareTo(x.GoalPro);
			return x.TeamID.CompareTo(y.TeamID);
		});
		return ranks;
	}

	void CountResult(Rank rank, int goalsPro, int goalsCon){
		rank.MatchesPlayed++;
		rank.GoalPro += goalsPro;
		rank.GoalCon += goalsCon;
		if(goalsPro > goalsCon){
			rank.Win++;
			rank.Points += 3;
		}else if(goalsPro == goalsCon){
			rank.Draw++;
			rank.Points += 1;
		}else{
			rank.Loss++;
		}
	}

	/// <summary>
	/// Gives a result to every unplayed match of that round of league n, under the same keys as a
	/// played match; the player's own result, already saved, is left as it is.
	/// </summary>
	public void SimulateMatches(int leagueID, int round){
		foreach(Match match in Matches(leagueID)){
			if(match.Round != round || match.Played == 1){
				continue;
			}
			string key = leagueID.ToString() + match.MatchID;
			PlayerPrefs.SetInt(key + "ScoreHome", RandomGoals());
			PlayerPrefs.SetInt(key + "ScoreAway", RandomGoals());
			PlayerPrefs.SetInt(key + "Played", 1);
		}
	}

	// gols de uma equipe numa partida simulada: 0 a 4, os placares baixos mais prováveis
	int RandomGoals(){ return System.Math.Min(Random.Range(0, 5), Random.Range(0, 5)); }

	/* ------------------------------ Cup ------------------------ */

	/// <summary>
	/// Last season's standings of every league, read as list[position + 10 * league] (the cup
	/// needs positions 0 to 7 of the league shown, the world league position 0 of each). Until
	/// AddLastStanding writes one, team 10 * league + position holds each place.
	/// </summary>
	public List<LastStanding> LastStandings(int leagueID){
		List<LastStanding> standings = new List<LastStanding>();
		for(int league = 0; league < 10; league++){
			for(int position = 0; position < TeamsPerLeague; position++){
				standings.Add(new LastStanding{LeagueID = league, TeamID = LastStandingTeamID(league, position), Position = position});
			}
		}
		return standings;
	}

	public void AddLastStanding(int leagueID, int teamID, int position){ PlayerPrefs.SetInt("last-standing-" + leagueID + "-" + position, teamID); }
	int LastStandingTeamID(int leagueID, int position){
		return PlayerPrefs.GetInt("last-standing-" + leagueID + "-" + position, leagueID * TeamsPerLeague + position);
	}

	/// <summary>
	/// League n's cup, 14 two-legged ties' legs under the "Cup" + n + MatchID keys that
	/// MatchManager writes. 0-3 quarter-final first legs (last season's place i at home to place
	/// 7 - i), 4-7 their second legs; 8-9 semi-final first legs (winners 0/4 v 3/7 and 1/5 v
	/// 2/6), 10-11 their second legs; 12-13 the final (winners 8/10 v 9/11). Second legs swap home
	/// and away. A played leg keeps the teams saved with its result.
	/// </summary>
	public List<CupMatch> CupMatches(int leagueID){
		List<CupMatch> cup = new List<CupMatch>();
		for(int matchID = 0; matchID < 14; matchID++){
			int[] sides = CupSides(leagueID, matchID);
			string key = "Cup" + leagueID + matchID;
			int played = PlayerPrefs.GetInt(key + "Played");
			cup.Add(new CupMatch{
				MatchID = matchID,
				HomeTeamID = played == 1 ? PlayerPrefs.GetInt(key + "HomeTeamID", sides[0]) : sides[0],
				AwayTeamID = played == 1 ? PlayerPrefs.GetInt(key + "AwayTeamID", sides[1]) : sides[1],
				ScoreHome = PlayerPrefs.GetInt(key + "ScoreHome"),
				ScoreAway = PlayerPrefs.GetInt(key + "ScoreAway"),
				Played = played});
		}
		return cup;
	}

	// Home and away of a cup leg as the bracket draws them; 999 for a side not known yet.
	int[] CupSides(int leagueID, int matchID){
		if(matchID < 4){
			return new int[]{ LastStandingTeamID(leagueID, matchID), LastStandingTeamID(leagueID, 7 - matchID) };
		}
		if(matchID == 8){
			return new int[]{ GetWinnerTeamID(leagueID, 0, 4), GetWinnerTeamID(leagueID, 3, 7) };
		}
		if(matchID == 9){
			return new int[]{ GetWinnerTeamID(leagueID, 1, 5), GetWinnerTeamID(leagueID, 2, 6) };
		}
		if(matchID == 12){
			return new int[]{ GetWinnerTeamID(leagueID, 8, 10), GetWinnerTeamID(leagueID, 9, 11) };
		}
		// segundo jogo: o primeiro com mando invertido
		int first;
		int second;
		CupTie(matchID, out first, out second);
		int[] firstLeg = CupSides(leagueID, first);
		return new int[]{ firstLeg[1], firstLeg[0] };
	}

	// The two legs of the tie a cup leg belongs to, paired as MatchManager.EndPeriod pairs them.
	void CupTie(int matchID, out int first, out int second){
		if(matchID < 4){
			first = matchID;
			second = matchID + 4;
		}else if(matchID < 8){
			first = matchID - 4;
			second = matchID;
		}else if(matchID < 10){
			first = matchID;
			second = matchID + 2;
		}else if(matchID < 12){
			first = matchID - 2;
			second = matchID;
		}else{
			first = 12;
			second = 13;
		}
	}

	/// <summary>
	/// The winner on aggregate of the played legs among match and nextMatch of league n's cup.
	/// Goals are added by team, since the legs swap home and away. 999 while the tie is level,
	/// and when neither leg has been played (MatchManager plays extra time on 999).
	/// </summary>
	public int GetWinnerTeamID(int leagueID, int match, int nextMatch){
		int teamA = NoTeam;
		int teamB = NoTeam;
		int goalsA = 0;
		int goalsB = 0;

		foreach(int leg in new int[]{ match, nextMatch }){
			string key = "Cup" + leagueID + leg;
			if(PlayerPrefs.GetInt(key + "Played") != 1){
				continue;
			}
			int home = PlayerPrefs.GetInt(key + "HomeTeamID");
			int away = PlayerPrefs.GetInt(key + "AwayTeamID");
			if(teamA == NoTeam){
				teamA = home;
				teamB = away;
			}
			int scoreHome = PlayerPrefs.GetInt(key + "ScoreHome");
			int scoreAway = PlayerPrefs.GetInt(key + "ScoreAway");
			goalsA += (home == teamA ? scoreHome : 0) + (away == teamA ? scoreAway : 0);
			goalsB += (home == teamB ? scoreHome : 0) + (away == teamB ? scoreAway : 0);
		}

		if(goalsA == goalsB){
			return NoTeam;
		}
		return goalsA > goalsB ? teamA : teamB;
	}

	/// <summary>
	/// Gives a result to the unplayed legs of a cup round of league n (roundIndex 0 to 5: legs
	/// 0-3, 4-7, 8-9, 10-11, 12, 13), saved with their teams under MatchManager's keys; the
	/// player's own leg, already saved, is left as it is. As MatchManager does after any leg the
	/// player plays, a leg that leaves the tie level gets a golden goal for a random side, so the
	/// bracket always has a winner to show.
	/// </summary>
	public void SimulateCupMatches(int leagueID, int roundIndex){
		int[][] rounds = new int[][]{
			new int[]{ 0, 1, 2, 3 },
			new int[]{ 4, 5, 6, 7 },
			new int[]{ 8, 9 },
			new int[]{ 10, 11 },
			new int[]{ 12 },
			new int[]{ 13 }};
		if(roundIndex < 0 || roundIndex >= rounds.Length){
			return;
		}

		List<CupMatch> cup = CupMatches(leagueID);
		foreach(int matchID in rounds[roundIndex]){
			CupMatch cupMatch = cup[matchID];
			if(cupMatch.Played == 1 || cupMatch.HomeTeamID == NoTeam || cupMatch.AwayTeamID == NoTeam){
				continue;
			}
			string key = "Cup" + leagueID + matchID;
			int scoreHome = RandomGoals();
			int scoreAway = RandomGoals();
			PlayerPrefs.SetInt(key + "HomeTeamID", cupMatch.HomeTeamID);
			PlayerPrefs.SetInt(key + "AwayTeamID", cupMatch.AwayTeamID);
			PlayerPrefs.SetInt(key + "ScoreHome", scoreHome);
			PlayerPrefs.SetInt(key + "ScoreAway", scoreAway);
			PlayerPrefs.SetInt(key + "Played", 1);

			int first;
			int second;
			CupTie(matchID, out first, out second);
			if(GetWinnerTeamID(leagueID, first, second) == NoTeam){
				// prorrogação com gol de ouro
				if(Random.Range(0, 2) == 0){
					PlayerPrefs.SetInt(key + "ScoreHome", scoreHome + 1);
				}else{
					PlayerPrefs.SetInt(key + "ScoreAway", scoreAway + 1);
				}
			}
		}
	}

	/* ------------------------------ Week, day, season ------------------------ */

	/// <summary>
	/// The week of the season, 1 to 44.
	/// </summary>
	public int Week(){ return PlayerPrefs.GetInt("week", 1); }
	public void NewWeek(){ PlayerPrefs.SetInt("week", Week() + 1); }
	public void ResetWeek(){ PlayerPrefs.SetInt("week", 1); }

	/// <summary>
	/// The day of the week: 0 the match day, 1 the day off.
	/// </summary>
	public int Day(){ return PlayerPrefs.GetInt("day", 0); }
	public void NewDay(){ PlayerPrefs.SetInt("day", Day() + 1); }
	public void ResetDay(){ PlayerPrefs.SetInt("day", 0); }

	/// <summary>
	/// The season's year; the first is 2015, from which the contract terms count.
	/// </summary>
	public int Season(){ return PlayerPrefs.GetInt("season", 2015); }
	public void NewSeason(){ PlayerPrefs.SetInt("season", Season() + 1); }
	public void ResetSeason(){ PlayerPrefs.SetInt("season", 2015); }

	/// <summary>
	/// Clears every league's results (0 to 10) and fixes the world league's teams for the new
	/// season from the last standings.
	/// </summary>
	public void ResetMatches(){
		for(int leagueID = 0; leagueID <= 10; leagueID++){
			for(int matchID = 0; matchID < 90; matchID++){
				string key = leagueID.ToString() + matchID;
				ClearKey(key + "ScoreHome");
				ClearKey(key + "ScoreAway");
				ClearKey(key + "Played");
			}
		}
		for(int i = 0; i < 10; i++){
			PlayerPrefs.SetInt("world-team-" + i, LastStandingTeamID(i, 0));
		}
	}

	/// <summary>
	/// Clears every cup key (scores, played, teams) of leagues 0 to 9.
	/// </summary>
	public void ResetCupMatches(){
		for(int leagueID = 0; leagueID < 10; leagueID++){
			for(int matchID = 0; matchID < 14; matchID++){
				string key = "Cup" + leagueID + matchID;
				ClearKey(key + "ScoreHome");
				ClearKey(key + "ScoreAway");
				ClearKey(key + "Played");
				ClearKey(key + "HomeTeamID");
				ClearKey(key + "AwayTeamID");
			}
		}
	}

	// PlayerPrefs here has no DeleteKey: a key that exists goes back to 0, the others stay unset.
	void ClearKey(string key){
		if(PlayerPrefs.HasKey(key)){
			PlayerPrefs.SetInt(key, 0);
		}
	}

	/* ------------------------------ Trophies ------------------------ */

	// Trophy keys as NextRound sets them: 0 the world league, 2L+1 league L, 2L+2 league L's cup.

	public void ResetChampion(){
		for(int leagueID = 0; leagueID < 10; leagueID++){
			PlayerPrefs.SetInt("player-trophy-" + (2 * leagueID + 1), 0);
		}
	}

	public void ResetCupChampion(){
		for(int leagueID = 0; leagueID < 10; leagueID++){
			PlayerPrefs.SetInt("player-trophy-" + (2 * leagueID + 2), 0);
		}
	}

	public void ResetWinner(){ PlayerPrefs.SetInt("player-trophy-0", 0); }

	/* ------------------------------ Player ------------------------ */

	public string GetPlayerName(){ return PlayerPrefs.GetString("player-name", string.Empty); }
	public void SetPlayerName(string name){ PlayerPrefs.SetString("player-name", name); }

	/// <summary>
	/// The player's team, an index into Teams(99).
	/// </summary>
	public int PlayerTeamID(){ return PlayerPrefs.GetInt("player-team-id"); }
	public void SetPlayerTeamID(int teamID){ PlayerPrefs.SetInt("player-team-id", teamID); }
	public int PlayerLeagueID(){ return PlayerPrefs.GetInt("player-league-id"); }
	public void SetPlayerLeagueID(int leagueID){ PlayerPrefs.SetInt("player-league-id", leagueID); }
	public int PlayerBody(){ return PlayerPrefs.GetInt("player-body"); }
	public void SetPlayerBody(int id){ PlayerPrefs.SetInt("player-body", id); }
	public int PlayerHair(){ return PlayerPrefs.GetInt("player-hair"); }
	public void SetPlayerHair(int id){ PlayerPrefs.SetInt("player-hair", id); }
	public int PlayerShoes(){ return PlayerPrefs.GetInt("player-shoes"); }
	public void SetPlayerShoes(int id){ PlayerPrefs.SetInt("player-shoes", id); }

	// Os seis atributos, em centésimos de nível: 100 é um nível inteiro na tela de estatísticas.

	public int PlayerShoot(){ return PlayerPrefs.GetInt("player-shoot"); }
	public void AddPlayerShoot(int value){ AddStat("player-shoot", value); }
	public void ResetPlayerShoot(){ PlayerPrefs.SetInt("player-shoot", 0); }
	public int PlayerStamina(){ return PlayerPrefs.GetInt("player-stamina"); }
	public void AddPlayerStamina(int value){ AddStat("player-stamina", value); }
	public void ResetPlayerStamina(){ PlayerPrefs.SetInt("player-stamina", 0); }
	public int PlayerSpeed(){ return PlayerPrefs.GetInt("player-speed"); }
	public void AddPlayerSpeed(int value){ AddStat("player-speed", value); }
	public void ResetPlayerSpeed(){ PlayerPrefs.SetInt("player-speed", 0); }
	public int PlayerDefense(){ return PlayerPrefs.GetInt("player-defense"); }
	public void AddPlayerDefense(int value){ AddStat("player-defense", value); }
	public void ResetPlayerDefense(){ PlayerPrefs.SetInt("player-defense", 0); }
	public int PlayerControl(){ return PlayerPrefs.GetInt("player-control"); }
	public void AddPlayerControl(int value){ AddStat("player-control", value); }
	public void ResetPlayerControl(){ PlayerPrefs.SetInt("player-control", 0); }
	public int PlayerPass(){ return PlayerPrefs.GetInt("player-pass"); }
	public void AddPlayerPass(int value){ AddStat("player-pass", value); }
	public void ResetPlayerPass(){ PlayerPrefs.SetInt("player-pass", 0); }

	// Adds to a stat and brings the player's level up to date with the six stats.
	void AddStat(string key, int value){
		PlayerPrefs.SetInt(key, PlayerPrefs.GetInt(key) + value);
		int total = PlayerShoot() + PlayerStamina() + PlayerSpeed() + PlayerDefense() + PlayerControl() + PlayerPass();
		PlayerPrefs.SetInt("player-experience", Mathf.FloorToInt(total / 600.0f));
	}

	/// <summary>
	/// The player's level: the average of the six stats in whole levels, rounded down. Every stat
	/// Add updates it; LoadTrainingLevel picks the training level from it.
	/// </summary>
	public int PlayerExperience(){ return PlayerPrefs.GetInt("player-experience"); }
	public void ResetPlayerExperience(){ PlayerPrefs.SetInt("player-experience", 0); }

	/// <summary>
	/// Energy, 0 to 1. A new career adds 1, which fills it whatever was left.
	/// </summary>
	public float PlayerEnergy(){ return PlayerPrefs.GetFloat("player-energy", 1.0f); }
	public void AddPlayerEnergy(float value){ PlayerPrefs.SetFloat("player-energy", Mathf.Clamp01(PlayerEnergy() + value)); }

	/// <summary>
	/// Fatigue (fadiga), 0 to 1.
	/// </summary>
	public float PlayerFadiga(){ return PlayerPrefs.GetFloat("player-fadiga", 0f); }
	public void AddPlayerFadiga(float value){ PlayerPrefs.SetFloat("player-fadiga", Mathf.Clamp01(PlayerFadiga() + value)); }
	public void ResetPlayerFadiga(){ PlayerPrefs.SetFloat("player-fadiga", 0f); }

	/// <summary>
	/// The weekly salary that WeekPayment pays.
	/// </summary>
	public int PlayerSalary(){ return PlayerPrefs.GetInt("player-salary"); }
	public void AddPlayerSalary(int value){ PlayerPrefs.SetInt("player-salary", PlayerSalary() + value); }
	public void ResetPlayerSalary(){ PlayerPrefs.SetInt("player-salary", 0); }

	/// <summary>
	/// The goals the player has scored in the career.
	/// </summary>
	public int PlayerGoals(){ return PlayerPrefs.GetInt("player-goals"); }
	public void AddPlayerGoals(int value){ PlayerPrefs.SetInt("player-goals", PlayerGoals() + value); }
	public void ResetPlayerGoals(){ PlayerPrefs.SetInt("player-goals", 0); }

	// Bônus do contrato aceito em AcceptContract.

	public int PlayerGoalBonus(){ return PlayerPrefs.GetInt("player-goal-bonus"); }
	public void SetPlayerGoalBonus(int value){ PlayerPrefs.SetInt("player-goal-bonus", value); }
	public int PlayerWinBonus(){ return PlayerPrefs.GetInt("player-win-bonus"); }
	public void SetPlayerWinBonus(int value){ PlayerPrefs.SetInt("player-win-bonus", value); }
	public int PlayerDefenseBonus(){ return PlayerPrefs.GetInt("player-defense-bonus"); }
	public void SetPlayerDefenseBonus(int value){ PlayerPrefs.SetInt("player-defense-bonus", value); }
	public void SetPlayerLeagueBonus(int value){ PlayerPrefs.SetInt("player-league-bonus", value); }
	public void SetPlayerCupBonus(int value){ PlayerPrefs.SetInt("player-cup-bonus", value); }
	public void SetPlayerWorldBonus(int value){ PlayerPrefs.SetInt("player-world-bonus", value); }

	/// <summary>
	/// The match bonus MatchManager.CalculateBonusToPay sets and WeekPayment pays, then zeroes.
	/// </summary>
	public int BonusToPay(){ return PlayerPrefs.GetInt("bonus-to-pay"); }
	public void SetBonusToPay(int value){ PlayerPrefs.SetInt("bonus-to-pay", value); }

	/// <summary>
	/// 1 once a contract has been accepted: the menu's continue button works only then.
	/// </summary>
	public int SavedGame(){ return PlayerPrefs.GetInt("saved-game"); }
	public void SetSavedGame(int value){ PlayerPrefs.SetInt("saved-game", value); }

	/// <summary>
	/// How many careers have been started; from the first on, a new game asks for confirmation.
	/// </summary>
	public int NewGameCount(){ return PlayerPrefs.GetInt("new-game-count"); }
	public void NewGameCountAdd(){ PlayerPrefs.SetInt("new-game-count", NewGameCount() + 1); }

	/* ------------------------------ Relations ------------------------ */

	/// <summary>
	/// The eight relations, each 0 to 1, in the slot order of every impact array (interviews, days
	/// off, dialogues, match ends). Slot 1 is the fans.
	/// </summary>
	public float[] GetAllRelations(){
		float[] relations = new float[RelationsCount];
		for(int i = 0; i < RelationsCount; i++){
			relations[i] = PlayerPrefs.GetFloat("relation-" + i, 0.5f);
		}
		return relations;
	}

	/// <summary>
	/// Adds each value to its relation, keeping each within 0 to 1.
	/// </summary>
	public void AddAllRelations(float[] values){
		float[] relations = GetAllRelations();
		for(int i = 0; i < RelationsCount && i < values.Length; i++){
			PlayerPrefs.SetFloat("relation-" + i, Mathf.Clamp01(relations[i] + values[i]));
		}
	}

	public void ResetAllRelations(){
		for(int i = 0; i < RelationsCount; i++){
			PlayerPrefs.SetFloat("relation-" + i, 0.5f);
		}
	}

	/// <summary>
	/// The fans' relation (slot 1), paid each week as shirt sales.
	/// </summary>
	public float FansRelation(){ return GetAllRelations()[1]; }

	/* ------------------------------ News figures ------------------------ */

	// Os números das notícias, tirados da tabela Ranks(n).

	string TeamName(int teamID){ return Teams(99)[teamID].TeamName; }
	public string GetLeaderName(int leagueID){ return TeamName(Ranks(leagueID)[0].TeamID); }
	public int GetLeaderWins(int leagueID){ return Ranks(leagueID)[0].Win; }
	public int GetLeaderPoints(int leagueID){ return Ranks(leagueID)[0].Points; }
	public int GetLeaderGoalsPro(int leagueID){ return Ranks(leagueID)[0].GoalPro; }
	public int GetLeaderLoss(int leagueID){ return Ranks(leagueID)[0].Loss; }
	public string GetSecondLeaderName(int leagueID){ return TeamName(Ranks(leagueID)[1].TeamID); }
	public string GetLastName(int leagueID){ return TeamName(LastRank(leagueID).TeamID); }
	public int GetLastLosses(int leagueID){ return LastRank(leagueID).Loss; }
	public int GetLastGoalsCon(int leagueID){ return LastRank(leagueID).GoalCon; }
	public int GetLastPoints(int leagueID){ return LastRank(leagueID).Points; }

	Rank LastRank(int leagueID){
		List<Rank> ranks = Ranks(leagueID);
		return ranks[ranks.Count - 1];
	}

	public string GetBestAttackName(int leagueID){ return TeamName(BestAttack(leagueID).TeamID); }
	public int GetBestAttackGoals(int leagueID){ return BestAttack(leagueID).GoalPro; }

	// The most goals scored; on a tie, the higher in the table.
	Rank BestAttack(int leagueID){
		Rank best = null;
		foreach(Rank rank in Ranks(leagueID)){
			if(best == null || rank.GoalPro > best.GoalPro){
				best = rank;
			}
		}
		return best;
	}

	public string GetBestDeffenceName(int leagueID){ return TeamName(BestDefence(leagueID).TeamID); }
	public int GetBestDeffenceGoals(int leagueID){ return BestDefence(leagueID).GoalCon; }

	// The fewest goals conceded; on a tie, the higher in the table.
	Rank BestDefence(int leagueID){
		Rank best = null;
		foreach(Rank rank in Ranks(leagueID)){
			if(best == null || rank.GoalCon < best.GoalCon){
				best = rank;
			}
		}
		return best;
	}

	public int GetPointsDifferenceLeaderSecond(int leagueID){
		List<Rank> ranks = Ranks(leagueID);
		return ranks[0].Points - ranks[1].Points;
	}

	/// <summary>
	/// The rounds league n has played: the most matches any of its teams has played.
	/// </summary>
	public int GetMatchesPlayed(int leagueID){
		int played = 0;
		foreach(Rank rank in Ranks(leagueID)){
			played = System.Math.Max(played, rank.MatchesPlayed);
		}
		return played;
	}
}
