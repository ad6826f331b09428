/*
 * Holds a fixed catalogue of 181 tagged news entries and a 46-week table of tag pairs. It picks
 * catalogue entries by how many tags they share with a query, and fills placeholder words in a
 * news text with live game values. GetNewsID rebuilds the catalogue through NewsList on every
 * call, scores each entry against up to five query tags, and returns the position of a random
 * entry from the highest nonzero score; that position equals the entry's NewsID. WeekSubjects
 * supplies, for each week, tag sets for two slots in the shape GetNewsID takes as a query.
 * CustomFieldsReplace reads the DataManager reference cached in Awake, plus the GameManager and
 * MatchManager singletons, so all three must exist before it runs.
 */
using UnityEngine;
using System.Collections.Generic;

public class NewsManager : MonoBehaviour {

	/// <summary>
	/// Set in Awake, so it stays null until some NewsManager has woken. If two components exist,
	/// the one whose Awake runs last is the one left here.
	/// </summary>
	public static NewsManager instance;
	public GameObject[] newsPhotos;
	/// <summary>
	/// Cached once in Awake and read only by CustomFieldsReplace. NewsList, WeekSubjects and
	/// GetNewsID work without it.
	/// </summary>
	private DataManager dataManager;

	// Use this for initialization
	void Awake () {
		// Assigning here, not in Start, makes the singleton usable by other scripts' Start methods
		// in the same scene load.
		instance = this;
		// DataManager.instance must already be assigned when this Awake runs. If it is still null,
		// dataManager stays null for the life of this component, and the first CustomFieldsReplace
		// call throws, since nothing here fetches it again.
		dataManager = DataManager.instance;
	}


	/// <summary>
	/// Every call builds a brand new list of 181 News objects, with NewsID 0 to 180 and NewsKey
	/// "NEWS" plus NewsID plus one. NewsImageID is 0 throughout. Because nothing is cached, a
	/// caller that edits the returned list or an entry's tags changes only its own copy; the next
	/// call starts fresh.
	/// </summary>
	public List<News> NewsList(){
	
		List<News> newsList = new List<News>();
		// Incremented only after each Add, so every entry's NewsID equals its position in the
		// list. GetNewsID returns positions, so this keeps its result usable as a NewsID too.
		int newsID = 0;
		string newsKey = string.Empty;
		// This first list is used by NEWS1 directly. Every later entry first replaces it with a
		// new list.
		List<string> newsTags = new List<string>();
		// Reset to 0 before every entry, so no entry gets a different image ID here.
		int newsImageID = 0;

		// league news
		newsKey="NEWS1";
		newsImageID=0;
		// NEWS1 sits at position 0, which is also the value GetNewsID returns when no entry shares
		// any tag with its query.
		newsTags.Add("league"); newsTags.Add("leader");
		// The initializer stores the list reference itself in the entry, not a copy. Any later Add
		// on this same list object would also change NEWS1's tags.
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		// Without this fresh list, NEWS2's three Adds would land in NEWS1's list, and both entries
		// would hold league, leader, league, leader, secondleader. Against the query league,
		// leader, NEWS1 would then score 4 instead of 2 and win every time.
		newsTags = new List<string>();
		newsKey="NEWS2";
		newsImageID=0;
		// Extra tags never lower a score. Against league, leader, this entry scores 2, the same as
		// NEWS1, so the unused secondleader tag costs nothing.
		newsTags.Add("league"); newsTags.Add("leader"); newsTags.Add("secondleader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS3";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS4";
		newsImageID=0;
		// Against league, leader, this entry scores 1 because secondleader is a different string
		// from leader. It loses to the 70 entries that score 2.
		newsTags.Add("league"); newsTags.Add("secondleader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS5";
		newsImageID=0;
		// NEWS5 to NEWS7 carry the same two tags, so for any query they always score alike. Each
		// is one of the 71 entries that score 2 against league, stats.
		newsTags.Add("league"); newsTags.Add("stats");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS6";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS7";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS8";
		newsImageID=0;
		// Holding league, leader and stats, NEWS8 (index 7) scores 2 against both league, leader
		// and league, stats. It is the only one of NEWS1 to NEWS11 in both pools, so in a week
		// with those two slot queries it can be drawn for both slots.
		newsTags.Add("league"); newsTags.Add("leader"); newsTags.Add("stats");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS9";
		newsImageID=0;
		// A single-tag entry can score at most 1 against a query whose tags are all different.
		// Against leader, firstround it scores 1 and loses to NEWS14's 2.
		newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS10";
		newsImageID=0;
		// Against leader alone this entry ties with every entry holding leader, since secondleader
		// adds nothing to that query.
		newsTags.Add("leader"); newsTags.Add("secondleader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS11";
		newsImageID=0;
		// Like NEWS9, a lone tag caps this entry at 1, so it is chosen only when no entry shares
		// two tags with the query.
		newsTags.Add("stats");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		// preseason
		newsTags = new List<string>();
		newsKey="NEWS12";
		newsImageID=0;
		// Against preseason, league, slotb, only this entry scores 3; NEWS71 and NEWS127 score 2.
		// Index 11 is therefore returned every time for that query.
		newsTags.Add("preseason"); newsTags.Add("league"); newsTags.Add("slotb");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS13";
		newsImageID=0;
		// Against preseason, world, this entry and NEWS72 to NEWS75 each score 2. GetNewsID then
		// picks evenly among indices 12, 71, 72, 73 and 74, one chance in five each.
		newsTags.Add("preseason"); newsTags.Add("world");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		// first round
		newsTags = new List<string>();
		newsKey="NEWS14";
		newsImageID=0;
		// Against leader, firstround, only this entry scores 2; the other entries with leader
		// score 1. Index 13 is returned every time.
		newsTags.Add("leader"); newsTags.Add("firstround");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS15";
		newsImageID=0;
		// The only entry holding last, so against last, firstround it scores 2 over NEWS14's 1,
		// and index 14 is returned every time.
		newsTags.Add("last"); newsTags.Add("firstround");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		// world
		newsTags = new List<string>();
		newsKey="NEWS16";
		newsImageID=0;
		// Its tag set equals that of NEWS41 and NEWS48 to NEWS50, so these five always score alike
		// and always tie at the top or lose together.
		newsTags.Add("world"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS17";
		newsImageID=0;
		// NEWS17, NEWS18 and NEWS58 share world and stats. Against league, stats they score only 1
		// each, so the 71 league-and-stats entries shut them out.
		newsTags.Add("world"); newsTags.Add("stats");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS18";
		newsImageID=0;
		newsTags.Add("world"); newsTags.Add("stats");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		// cup rounds
		newsTags = new List<string>();
		newsKey="NEWS19";
		newsImageID=0;
		// Cup entries run in pairs: for round r, the slota entry sits at index 16 plus 2r and the
		// slotb entry one after it. Round 1 gives 18 and 19, round 6 gives 28 and 29. Against cup,
		// round1, slota, only this entry scores 3; NEWS20 and the other slota cup entries score 2.
		newsTags.Add("cup"); newsTags.Add("round1"); newsTags.Add("slota");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS20";
		newsImageID=0;
		// Against cup, round1, slotb, only this entry scores 3, so index 19 is returned every
		// time.
		newsTags.Add("cup"); newsTags.Add("round1"); newsTags.Add("slotb");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS21";
		newsImageID=0;
		// Against cup, round2, slota, NEWS21 scores 3; the other slota cup entries and NEWS22
		// score 2. Index 20 wins every time.
		newsTags.Add("cup"); newsTags.Add("round2"); newsTags.Add("slota");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS22";
		newsImageID=0;
		newsTags.Add("cup"); newsTags.Add("round2"); newsTags.Add("slotb");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS23";
		newsImageID=0;
		// For round 3, index 22 takes slot A and index 23 takes slot B, each with a unique score
		// of 3.
		newsTags.Add("cup"); newsTags.Add("round3"); newsTags.Add("slota");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS24";
		newsImageID=0;
		newsTags.Add("cup"); newsTags.Add("round3"); newsTags.Add("slotb");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS25";
		newsImageID=0;
		// For round 4, index 24 takes slot A and index 25 takes slot B, following the same rule.
		newsTags.Add("cup"); newsTags.Add("round4"); newsTags.Add("slota");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS26";
		newsImageID=0;
		newsTags.Add("cup"); newsTags.Add("round4"); newsTags.Add("slotb");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS27";
		newsImageID=0;
		// For round 5 the winners are index 26 for slot A and index 27 for slot B.
		newsTags.Add("cup"); newsTags.Add("round5"); newsTags.Add("slota");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS28";
		newsImageID=0;
		newsTags.Add("cup"); newsTags.Add("round5"); newsTags.Add("slotb");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS29";
		newsImageID=0;
		// For round 6 the winners are index 28 for slot A and index 29 for slot B. Each round's
		// tag is unique to its pair, so rounds never compete with one another at score 3.
		newsTags.Add("cup"); newsTags.Add("round6"); newsTags.Add("slota");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS30";
		newsImageID=0;
		newsTags.Add("cup"); newsTags.Add("round6"); newsTags.Add("slotb");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		// league leader
		newsTags = new List<string>();
		newsKey="NEWS31";
		newsImageID=0;
		// NEWS31 to NEWS40 carry identical tags. Together they make up ten of the 70 entries that
		// score 2 against league, leader, so a draw for that query lands here with probability 10
		// in 70.
		newsTags.Add("league"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS32";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS33";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS34";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS35";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS36";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS37";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS38";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS39";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS40";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		// world leader
		newsTags = new List<string>();
		newsKey="NEWS41";
		newsImageID=0;
		// Against league, leader, this entry scores only 1, since it has world in place of league.
		newsTags.Add("world"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS42";
		newsImageID=0;
		// Against world, leader, league, NEWS42 to NEWS47 score 3 and are chosen over the 69
		// entries that score 2, such as NEWS16, NEWS41 and NEWS48 to NEWS50.
		newsTags.Add("world"); newsTags.Add("leader"); newsTags.Add("league");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS43";
		newsImageID=0;
		newsTags.Add("world"); newsTags.Add("leader"); newsTags.Add("league");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS44";
		newsImageID=0;
		newsTags.Add("world"); newsTags.Add("leader"); newsTags.Add("league");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS45";
		newsImageID=0;
		newsTags.Add("world"); newsTags.Add("leader"); newsTags.Add("league");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS46";
		newsImageID=0;
		newsTags.Add("world"); newsTags.Add("leader"); newsTags.Add("league");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS47";
		newsImageID=0;
		newsTags.Add("world"); newsTags.Add("leader"); newsTags.Add("league");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS48";
		newsImageID=0;
		// NEWS48 to NEWS50 repeat NEWS41's tags exactly, so against world, leader all of them tie
		// at 2, but they lose to NEWS42 to NEWS47 whenever league is also in the query.
		newsTags.Add("world"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS49";
		newsImageID=0;
		newsTags.Add("world"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS50";
		newsImageID=0;
		newsTags.Add("world"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		// statistics
		newsTags = new List<string>();
		newsKey="NEWS51";
		newsImageID=0;
		// NEWS51 to NEWS57 and NEWS59 to NEWS68 all carry league, stats, giving 17 of the 71
		// entries that tie at 2 against that query.
		newsTags.Add("league"); newsTags.Add("stats");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS52";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS53";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS54";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS55";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS56";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS57";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS58";
		newsImageID=0;
		// With world in place of league, this entry scores 1 against league, stats and is never
		// chosen for it while the 71 league entries exist.
		newsTags.Add("world"); newsTags.Add("stats");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS59";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS60";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS61";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS62";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS63";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS64";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS65";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS66";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS67";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS68";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		// awards
		newsTags = new List<string>();
		newsKey="NEWS69";
		newsImageID=0;
		// Against award, league, only this entry scores 2, so index 68 is returned every time.
		// Against award alone it ties with NEWS70 at 1, and indices 68 and 69 are each picked half
		// the time.
		newsTags.Add("award"); newsTags.Add("league");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS70";
		newsImageID=0;
		// Against award, world, only this entry scores 2, so index 69 is returned every time.
		newsTags.Add("award"); newsTags.Add("world");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		// preseason
		newsTags = new List<string>();
		newsKey="NEWS71";
		newsImageID=0;
		// Against preseason, league, slota, only this entry scores 3; NEWS12 and NEWS126 score 2.
		// Index 70 is returned every time.
		newsTags.Add("league"); newsTags.Add("preseason"); newsTags.Add("slota");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS72";
		newsImageID=0;
		// Tag order inside an entry does not matter for scoring. This entry's world, preseason
		// ties with NEWS13's preseason, world against the query preseason, world.
		newsTags.Add("world"); newsTags.Add("preseason");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS73";
		newsImageID=0;
		newsTags.Add("world"); newsTags.Add("preseason");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS74";
		newsImageID=0;
		newsTags.Add("world"); newsTags.Add("preseason");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS75";
		newsImageID=0;
		newsTags.Add("world"); newsTags.Add("preseason");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		// statistics
		newsTags = new List<string>();
		newsKey="NEWS76";
		newsImageID=0;
		// NEWS76 to NEWS125 are fifty entries with identical tags. They score 2 against both
		// league, leader and league, stats, so they fill 50 of the 70 and 50 of the 71 candidates
		// for those two queries. Most draws for those queries therefore land in this block.
		newsTags.Add("league"); newsTags.Add("stats"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS77";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS78";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS79";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS80";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS81";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS82";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS83";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS84";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS85";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS86";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS87";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS88";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS89";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS90";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS91";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS92";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS93";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS94";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS95";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS96";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS97";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS98";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS99";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS100";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS101";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS102";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS103";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS104";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS105";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS106";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS107";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS108";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS109";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS110";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS111";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS112";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS113";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS114";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS115";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS116";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS117";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS118";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS119";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS120";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS121";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS122";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS123";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS124";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS125";
		newsImageID=0;
		newsTags.Add("league"); newsTags.Add("stats"); newsTags.Add("leader");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		// finals
		newsTags = new List<string>();
		newsKey="NEWS126";
		newsImageID=0;
		// Against league, final, slota only this entry scores 3; NEWS71, NEWS127 and NEWS128 score 2. That
		// is why weeks 41 and 42 repeat it.
		newsTags.Add("league"); newsTags.Add("final"); newsTags.Add("slota");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS127";
		newsImageID=0;
		// Against league, final, slotb, only this entry scores 3; NEWS126, NEWS129 and NEWS12
		// score 2. Index 126 is returned every time.
		newsTags.Add("league"); newsTags.Add("final"); newsTags.Add("slotb");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS128";
		newsImageID=0;
		// Against league, final, slota this entry scores 2 and loses to NEWS126. NEWS129 likewise
		// scores 2 against league, final, slotb and loses to NEWS127.
		newsTags.Add("world"); newsTags.Add("final"); newsTags.Add("slota");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS129";
		newsImageID=0;
		newsTags.Add("world"); newsTags.Add("final"); newsTags.Add("slotb");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		// match A results
		newsTags = new List<string>();
		newsKey="NEWS130";
		newsImageID=0;
		// Against matchA, result, home, league, this entry scores 4. So do NEWS132 and NEWS134,
		// whose extra cup tag costs nothing, so indices 129, 131 and 133 tie.
		newsTags.Add("matchA"); newsTags.Add("result"); newsTags.Add("home"); newsTags.Add("league");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS131";
		newsImageID=0;
		newsTags.Add("matchA"); newsTags.Add("result"); newsTags.Add("away"); newsTags.Add("league");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS132";
		newsImageID=0;
		// With five tags, this entry can reach the top score of 5. Against matchA, result, home,
		// league, cup it ties with NEWS134 at indices 131 and 133, while NEWS158 scores only 4.
		newsTags.Add("matchA"); newsTags.Add("result"); newsTags.Add("home"); newsTags.Add("league"); newsTags.Add("cup");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS133";
		newsImageID=0;
		newsTags.Add("matchA"); newsTags.Add("result"); newsTags.Add("away"); newsTags.Add("league"); newsTags.Add("cup");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS134";
		newsImageID=0;
		newsTags.Add("matchA"); newsTags.Add("result"); newsTags.Add("home"); newsTags.Add("league"); newsTags.Add("cup");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS135";
		newsImageID=0;
		newsTags.Add("matchA"); newsTags.Add("result"); newsTags.Add("away"); newsTags.Add("league"); newsTags.Add("cup");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		// match win, loss, draw
		newsTags = new List<string>();
		newsKey="NEWS136";
		newsImageID=0;
		// The same four tags appear on NEWS142, NEWS159 and NEWS165. Against match, team, win,
		// home the pick is split evenly across indices 135, 141, 158 and 164.
		newsTags.Add("match"); newsTags.Add("team"); newsTags.Add("win"); newsTags.Add("home");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS137";
		newsImageID=0;
		// Loss at home is repeated by NEWS143, NEWS160 and NEWS166, so that query draws from four
		// entries.
		newsTags.Add("match"); newsTags.Add("team"); newsTags.Add("loss"); newsTags.Add("home");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS138";
		newsImageID=0;
		newsTags.Add("match"); newsTags.Add("team"); newsTags.Add("draw"); newsTags.Add("home");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS139";
		newsImageID=0;
		// Each of the six result-and-venue combinations in NEWS136 to NEWS141 appears again in
		// NEWS142 to NEWS147 and once more in NEWS159 to NEWS170, giving each combination four
		// candidates.
		newsTags.Add("match"); newsTags.Add("team"); newsTags.Add("win"); newsTags.Add("away");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS140";
		newsImageID=0;
		newsTags.Add("match"); newsTags.Add("team"); newsTags.Add("loss"); newsTags.Add("away");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS141";
		newsImageID=0;
		newsTags.Add("match"); newsTags.Add("team"); newsTags.Add("draw"); newsTags.Add("away");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS142";
		newsImageID=0;
		newsTags.Add("match"); newsTags.Add("team"); newsTags.Add("win"); newsTags.Add("home");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS143";
		newsImageID=0;
		newsTags.Add("match"); newsTags.Add("team"); newsTags.Add("loss"); newsTags.Add("home");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS144";
		newsImageID=0;
		newsTags.Add("match"); newsTags.Add("team"); newsTags.Add("draw"); newsTags.Add("home");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS145";
		newsImageID=0;
		newsTags.Add("match"); newsTags.Add("team"); newsTags.Add("win"); newsTags.Add("away");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS146";
		newsImageID=0;
		newsTags.Add("match"); newsTags.Add("team"); newsTags.Add("loss"); newsTags.Add("away");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS147";
		newsImageID=0;
		newsTags.Add("match"); newsTags.Add("team"); newsTags.Add("draw"); newsTags.Add("away");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		// player performance
		newsTags = new List<string>();
		newsKey="NEWS148";
		newsImageID=0;
		// The tag holds a space. Matching is exact whole-string equality, so a query must pass hat
		// trick with the same single space and the same case to match.
		newsTags.Add("match"); newsTags.Add("player"); newsTags.Add("hat trick");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;
		
		newsTags = new List<string>();
		newsKey="NEWS149";
		newsImageID=0;
		newsTags.Add("match"); newsTags.Add("player"); newsTags.Add("hat trick");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS150";
		newsImageID=0;
		// Against match, player, goleador, this entry ties with NEWS151, NEWS173 and NEWS174 at
		// indices 149, 150, 172 and 173.
		newsTags.Add("match"); newsTags.Add("player"); newsTags.Add("goleador");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS151";
		newsImageID=0;
		newsTags.Add("match"); newsTags.Add("player"); newsTags.Add("goleador");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS152";
		newsImageID=0;
		// Whole-string equality means a query tag gol matches only these gol entries and never
		// goleador, and the reverse holds too.
		newsTags.Add("match"); newsTags.Add("player"); newsTags.Add("gol");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;
		
		newsTags = new List<string>();
		newsKey="NEWS153";
		newsImageID=0;
		newsTags.Add("match"); newsTags.Add("player"); newsTags.Add("gol");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;
		
		newsTags = new List<string>();
		newsKey="NEWS154";
		newsImageID=0;
		// NEWS154, NEWS155, NEWS177 and NEWS178 share these tags and always tie.
		newsTags.Add("match"); newsTags.Add("player"); newsTags.Add("ajudou");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;
		
		newsTags = new List<string>();
		newsKey="NEWS155";
		newsImageID=0;
		newsTags.Add("match"); newsTags.Add("player"); newsTags.Add("ajudou");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS156";
		newsImageID=0;
		// NEWS156, NEWS157, NEWS179 and NEWS180 share these tags and always tie.
		newsTags.Add("match"); newsTags.Add("player"); newsTags.Add("apagada");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS157";
		newsImageID=0;
		newsTags.Add("match"); newsTags.Add("player"); newsTags.Add("apagada");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS158";
		newsImageID=0;
		// Against matchA, result, draw, league, cup, this entry and NEWS181 score 5, so indices
		// 157 and 180 split the pick. Against the home version of that query it scores 4 and loses
		// to NEWS132 and NEWS134.
		newsTags.Add("matchA"); newsTags.Add("result"); newsTags.Add("draw"); newsTags.Add("league"); newsTags.Add("cup");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		// match win, loss, draw
		newsTags = new List<string>();
		newsKey="NEWS159";
		newsImageID=0;
		// NEWS159 to NEWS170 repeat NEWS136 to NEWS147 tag for tag. Adding them doubles each
		// result-and-venue pool without changing which tags win.
		newsTags.Add("match"); newsTags.Add("team"); newsTags.Add("win"); newsTags.Add("home");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS160";
		newsImageID=0;
		newsTags.Add("match"); newsTags.Add("team"); newsTags.Add("loss"); newsTags.Add("home");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS161";
		newsImageID=0;
		newsTags.Add("match"); newsTags.Add("team"); newsTags.Add("draw"); newsTags.Add("home");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS162";
		newsImageID=0;
		newsTags.Add("match"); newsTags.Add("team"); newsTags.Add("win"); newsTags.Add("away");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS163";
		newsImageID=0;
		newsTags.Add("match"); newsTags.Add("team"); newsTags.Add("loss"); newsTags.Add("away");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS164";
		newsImageID=0;
		newsTags.Add("match"); newsTags.Add("team"); newsTags.Add("draw"); newsTags.Add("away");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS165";
		newsImageID=0;
		newsTags.Add("match"); newsTags.Add("team"); newsTags.Add("win"); newsTags.Add("home");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS166";
		newsImageID=0;
		newsTags.Add("match"); newsTags.Add("team"); newsTags.Add("loss"); newsTags.Add("home");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS167";
		newsImageID=0;
		newsTags.Add("match"); newsTags.Add("team"); newsTags.Add("draw"); newsTags.Add("home");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS168";
		newsImageID=0;
		newsTags.Add("match"); newsTags.Add("team"); newsTags.Add("win"); newsTags.Add("away");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS169";
		newsImageID=0;
		newsTags.Add("match"); newsTags.Add("team"); newsTags.Add("loss"); newsTags.Add("away");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS170";
		newsImageID=0;
		newsTags.Add("match"); newsTags.Add("team"); newsTags.Add("draw"); newsTags.Add("away");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		// player performance
		newsTags = new List<string>();
		newsKey="NEWS171";
		newsImageID=0;
		// NEWS171 to NEWS180 repeat NEWS148 to NEWS157 tag for tag, so each performance tag has
		// four tying entries.
		newsTags.Add("match"); newsTags.Add("player"); newsTags.Add("hat trick");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;
		
		newsTags = new List<string>();
		newsKey="NEWS172";
		newsImageID=0;
		newsTags.Add("match"); newsTags.Add("player"); newsTags.Add("hat trick");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS173";
		newsImageID=0;
		newsTags.Add("match"); newsTags.Add("player"); newsTags.Add("goleador");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS174";
		newsImageID=0;
		newsTags.Add("match"); newsTags.Add("player"); newsTags.Add("goleador");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS175";
		newsImageID=0;
		newsTags.Add("match"); newsTags.Add("player"); newsTags.Add("gol");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;
		
		newsTags = new List<string>();
		newsKey="NEWS176";
		newsImageID=0;
		newsTags.Add("match"); newsTags.Add("player"); newsTags.Add("gol");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;
		
		newsTags = new List<string>();
		newsKey="NEWS177";
		newsImageID=0;
		newsTags.Add("match"); newsTags.Add("player"); newsTags.Add("ajudou");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;
		
		newsTags = new List<string>();
		newsKey="NEWS178";
		newsImageID=0;
		newsTags.Add("match"); newsTags.Add("player"); newsTags.Add("ajudou");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS179";
		newsImageID=0;
		newsTags.Add("match"); newsTags.Add("player"); newsTags.Add("apagada");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS180";
		newsImageID=0;
		newsTags.Add("match"); newsTags.Add("player"); newsTags.Add("apagada");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		newsTags = new List<string>();
		newsKey="NEWS181";
		newsImageID=0;
		// The last entry gets NewsID 180, so the list holds 181 items and valid indices run 0 to
		// 180.
		newsTags.Add("matchA"); newsTags.Add("result"); newsTags.Add("draw"); newsTags.Add("league"); newsTags.Add("cup");
		newsList.Add(new News{NewsID = newsID, NewsKey = newsKey, NewsTags = newsTags, NewsImageID = newsImageID});
		newsID++;

		// The caller owns the returned list. Nothing here keeps a reference to it.
		return newsList;
	}


	/// <summary>
	/// Builds the schedule as a new list with one entry per week from 0 to 45, added in order with
	/// no gaps, so each entry's Week equals its index. Each slot holds one to three tags for
	/// GetNewsID. LeagueID is 0 in every entry.
	/// </summary>
	public List<WeekSubject> WeekSubjects(){
		// Built anew on every call, like NewsList. Changes a caller makes to the returned entries
		// or their arrays do not carry over to the next call.
		List<WeekSubject> calendarNewsSubject = new List<WeekSubject>();
		int calendarNewsWeek = 0;
		// These empty arrays are replaced before the first Add, so no entry ever holds a
		// zero-length array.
		string[] calendarNewsATag = new string[0];
		string[] calendarNewsBTag = new string[0];
		// Reset to 0 before each Add, so no entry here carries another value.
		int calendarNewsLeagueID = 0;

		//SLOT A and B of Preseason
		calendarNewsWeek = 0;
		// Both slots share one query. If each slot is drawn through GetNewsID, both come from the
		// same five candidates (indices 12, 71, 72, 73, 74), and the two draws land on the same
		// entry one time in five.
		calendarNewsATag = new string[]{"preseason", "world"};
		calendarNewsBTag = new string[]{"preseason", "world"};
		calendarNewsLeagueID = 0;
		// The entry keeps references to these arrays. Every week assigns brand new arrays before
		// its Add, so no two weeks share an array.
		calendarNewsSubject.Add(new WeekSubject{Week = calendarNewsWeek, LeagueID = calendarNewsLeagueID, NewsATag = calendarNewsATag, NewsBTag = calendarNewsBTag});

		//SLOT A and B of preseason league
		calendarNewsWeek = 1;
		// These queries resolve to index 70 for slot A and index 11 for slot B, with no
		// randomness, since each has a unique score of 3.
		calendarNewsATag = new string[]{"preseason", "league", "slota"};
		calendarNewsBTag = new string[]{"preseason", "league", "slotb"};
		calendarNewsLeagueID = 0;
		calendarNewsSubject.Add(new WeekSubject{Week = calendarNewsWeek, LeagueID = calendarNewsLeagueID, NewsATag = calendarNewsATag, NewsBTag = calendarNewsBTag});

		//SLOT A and B of first round
		calendarNewsWeek = 2;
		// These resolve to index 13 and index 14 every time.
		calendarNewsATag = new string[]{"leader", "firstround"};
		calendarNewsBTag = new string[]{"last", "firstround"};
		calendarNewsLeagueID = 0;
		calendarNewsSubject.Add(new WeekSubject{Week = calendarNewsWeek, LeagueID = calendarNewsLeagueID, NewsATag = calendarNewsATag, NewsBTag = calendarNewsBTag});

		//Statistics
		calendarNewsWeek = 3;
		// Slot A draws from the 70 league-and-leader entries and slot B from the 71
		// league-and-stats entries. The 51 entries in both pools, NEWS8 and NEWS76 to NEWS125, can
		// appear in both slots in the same week.
		calendarNewsATag = new string[]{"league", "leader"};
		calendarNewsBTag = new string[]{"league", "stats"};
		calendarNewsLeagueID = 0;
		calendarNewsSubject.Add(new WeekSubject{Week = calendarNewsWeek, LeagueID = calendarNewsLeagueID, NewsATag = calendarNewsATag, NewsBTag = calendarNewsBTag});

		//Statistics
		calendarNewsWeek = 4;
		calendarNewsATag = new string[]{"league", "leader"};
		calendarNewsBTag = new string[]{"league", "stats"};
		calendarNewsLeagueID = 0;
		calendarNewsSubject.Add(new WeekSubject{Week = calendarNewsWeek, LeagueID = calendarNewsLeagueID, NewsATag = calendarNewsATag, NewsBTag = calendarNewsBTag});

		//Statistics
		calendarNewsWeek = 5;
		calendarNewsATag = new string[]{"league", "leader"};
		calendarNewsBTag = new string[]{"league", "stats"};
		calendarNewsLeagueID = 0;
		calendarNewsSubject.Add(new WeekSubject{Week = calendarNewsWeek, LeagueID = calendarNewsLeagueID, NewsATag = calendarNewsATag, NewsBTag = calendarNewsBTag});

		//Statistics
		calendarNewsWeek = 6;
		calendarNewsATag = new string[]{"league", "leader"};
		calendarNewsBTag = new string[]{"league", "stats"};
		calendarNewsLeagueID = 0;
		calendarNewsSubject.Add(new WeekSubject{Week = calendarNewsWeek, LeagueID = calendarNewsLeagueID, NewsATag = calendarNewsATag, NewsBTag = calendarNewsBTag});

		//Cup round 1 slot A
		calendarNewsWeek = 7;
		// Cup round 1 is split across two weeks: slot A here resolves to index 18, while slot B
		// keeps the ordinary league query.
		calendarNewsATag = new string[]{"cup", "round1", "slota"};
		calendarNewsBTag = new string[]{"league", "leader"};
		calendarNewsLeagueID = 0;
		calendarNewsSubject.Add(new WeekSubject{Week = calendarNewsWeek, LeagueID = calendarNewsLeagueID, NewsATag = calendarNewsATag, NewsBTag = calendarNewsBTag});

		//Cup round 1 slot B
		calendarNewsWeek = 8;
		// The slots swap roles from the week before: slot A takes the league query and slot B
		// resolves to index 19.
		calendarNewsATag = new string[]{"league", "leader"};
		calendarNewsBTag = new string[]{"cup", "round1", "slotb"};
		calendarNewsLeagueID = 0;
		calendarNewsSubject.Add(new WeekSubject{Week = calendarNewsWeek, LeagueID = calendarNewsLeagueID, NewsATag = calendarNewsATag, NewsBTag = calendarNewsBTag});

		//Statistics
		calendarNewsWeek = 9;
		calendarNewsATag = new string[]{"league", "leader"};
		calendarNewsBTag = new string[]{"league", "stats"};
		calendarNewsLeagueID = 0;
		calendarNewsSubject.Add(new WeekSubject{Week = calendarNewsWeek, LeagueID = calendarNewsLeagueID, NewsATag = calendarNewsATag, NewsBTag = calendarNewsBTag});

		//Statistics
		calendarNewsWeek = 10;
		calendarNewsATag = new string[]{"league", "leader"};
		calendarNewsBTag = new string[]{"league", "stats"};
		calendarNewsLeagueID = 0;
		calendarNewsSubject.Add(new WeekSubject{Week = calendarNewsWeek, LeagueID = calendarNewsLeagueID, NewsATag = calendarNewsATag, NewsBTag = calendarNewsBTag});

		//Statistics
		calendarNewsWeek = 11;
		calendarNewsATag = new string[]{"league", "leader"};
		calendarNewsBTag = new string[]{"league", "stats"};
		calendarNewsLeagueID = 0;
		calendarNewsSubject.Add(new WeekSubject{Week = calendarNewsWeek, LeagueID = calendarNewsLeagueID, NewsATag = calendarNewsATag, NewsBTag = calendarNewsBTag});

		// statistics
		calendarNewsWeek = 12;
		calendarNewsATag = new string[]{"league", "leader"};
		calendarNewsBTag = new string[]{"league", "stats"};
		calendarNewsLeagueID = 0;
		calendarNewsSubject.Add(new WeekSubject{Week = calendarNewsWeek, LeagueID = calendarNewsLeagueID, NewsATag = calendarNewsATag, NewsBTag = calendarNewsBTag});

		// statistics
		calendarNewsWeek = 13;
		calendarNewsATag = new string[]{"league", "leader"};
		calendarNewsBTag = new string[]{"league", "stats"};
		calendarNewsLeagueID = 0;
		calendarNewsSubject.Add(new WeekSubject{Week = calendarNewsWeek, LeagueID = calendarNewsLeagueID, NewsATag = calendarNewsATag, NewsBTag = calendarNewsBTag});

		// statistics
		calendarNewsWeek = 14;
		calendarNewsATag = new string[]{"league", "leader"};
		calendarNewsBTag = new string[]{"league", "stats"};
		calendarNewsLeagueID = 0;
		calendarNewsSubject.Add(new WeekSubject{Week = calendarNewsWeek, LeagueID = calendarNewsLeagueID, NewsATag = calendarNewsATag, NewsBTag = calendarNewsBTag});

		// Cup round 2
		calendarNewsWeek = 15;
		// Both slots are cup slots here, resolving to indices 20 and 21.
		calendarNewsATag = new string[]{"cup", "round2", "slota"};
		calendarNewsBTag = new string[]{"cup", "round2", "slotb"};
		calendarNewsLeagueID = 0;
		calendarNewsSubject.Add(new WeekSubject{Week = calendarNewsWeek, LeagueID = calendarNewsLeagueID, NewsATag = calendarNewsATag, NewsBTag = calendarNewsBTag});

		//Statistics
		calendarNewsWeek = 16;
		calendarNewsATag = new string[]{"league", "leader"};
		calendarNewsBTag = new string[]{"league", "stats"};
		calendarNewsLeagueID = 0;
		calendarNewsSubject.Add(new WeekSubject{Week = calendarNewsWeek, LeagueID = calendarNewsLeagueID, NewsATag = calendarNewsATag, NewsBTag = calendarNewsBTag});

		// statistics
		calendarNewsWeek = 17;
		calendarNewsATag = new string[]{"league", "leader"};
		calendarNewsBTag = new string[]{"league", "stats"};
		calendarNewsLeagueID = 0;
		calendarNewsSubject.Add(new WeekSubject{Week = calendarNewsWeek, LeagueID = calendarNewsLeagueID, NewsATag = calendarNewsATag, NewsBTag = calendarNewsBTag});

		//Statistics
		calendarNewsWeek = 18;
		calendarNewsATag = new string[]{"league", "leader"};
		calendarNewsBTag = new string[]{"league", "stats"};
		calendarNewsLeagueID = 0;
		calendarNewsSubject.Add(new WeekSubject{Week = calendarNewsWeek, LeagueID = calendarNewsLeagueID, NewsATag = calendarNewsATag, NewsBTag = calendarNewsBTag});

		//Statistics
		calendarNewsWeek = 19;
		calendarNewsATag = new string[]{"league", "leader"};
		calendarNewsBTag = new string[]{"league", "stats"};
		calendarNewsLeagueID = 0;
		calendarNewsSubject.Add(new WeekSubject{Week = calendarNewsWeek, LeagueID = calendarNewsLeagueID, NewsATag = calendarNewsATag, NewsBTag = calendarNewsBTag});

		//Statistics
		calendarNewsWeek = 20;
		calendarNewsATag = new string[]{"league", "leader"};
		calendarNewsBTag = new string[]{"league", "stats"};
		calendarNewsLeagueID = 0;
		calendarNewsSubject.Add(new WeekSubject{Week = calendarNewsWeek, LeagueID = calendarNewsLeagueID, NewsATag = calendarNewsATag, NewsBTag = calendarNewsBTag});

		// statistics
		calendarNewsWeek = 21;
		calendarNewsATag = new string[]{"league", "leader"};
		calendarNewsBTag = new string[]{"league", "stats"};
		calendarNewsLeagueID = 0;
		calendarNewsSubject.Add(new WeekSubject{Week = calendarNewsWeek, LeagueID = calendarNewsLeagueID, NewsATag = calendarNewsATag, NewsBTag = calendarNewsBTag});

		// Cup round 3
		calendarNewsWeek = 22;
		// These resolve to indices 22 and 23.
		calendarNewsATag = new string[]{"cup", "round3", "slota"};
		calendarNewsBTag = new string[]{"cup", "round3", "slotb"};
		calendarNewsLeagueID = 0;
		calendarNewsSubject.Add(new WeekSubject{Week = calendarNewsWeek, LeagueID = calendarNewsLeagueID, NewsATag = calendarNewsATag, NewsBTag = calendarNewsBTag});

		// statistics
		calendarNewsWeek = 23;
		calendarNewsATag = new string[]{"league", "leader"};
		calendarNewsBTag = new string[]{"league", "stats"};
		calendarNewsLeagueID = 0;
		calendarNewsSubject.Add(new WeekSubject{Week = calendarNewsWeek, LeagueID = calendarNewsLeagueID, NewsATag = calendarNewsATag, NewsBTag = calendarNewsBTag});

		//statistics
		calendarNewsWeek = 24;
		calendarNewsATag = new string[]{"league", "leader"};
		calendarNewsBTag = new string[]{"league", "stats"};
		calendarNewsLeagueID = 0;
		calendarNewsSubject.Add(new WeekSubject{Week = calendarNewsWeek, LeagueID = calendarNewsLeagueID, NewsATag = calendarNewsATag, NewsBTag = calendarNewsBTag});

		//Statistics
		calendarNewsWeek = 25;
		calendarNewsATag = new string[]{"league", "leader"};
		calendarNewsBTag = new string[]{"league", "stats"};
		calendarNewsLeagueID = 0;
		calendarNewsSubject.Add(new WeekSubject{Week = calendarNewsWeek, LeagueID = calendarNewsLeagueID, NewsATag = calendarNewsATag, NewsBTag = calendarNewsBTag});

		// Statistics
		calendarNewsWeek = 26;
		calendarNewsATag = new string[]{"league", "leader"};
		calendarNewsBTag = new string[]{"league", "stats"};
		calendarNewsLeagueID = 0;
		calendarNewsSubject.Add(new WeekSubject{Week = calendarNewsWeek, LeagueID = calendarNewsLeagueID, NewsATag = calendarNewsATag, NewsBTag = calendarNewsBTag});

		// Statistics
		calendarNewsWeek = 27;
		calendarNewsATag = new string[]{"league", "leader"};
		calendarNewsBTag = new string[]{"league", "stats"};
		calendarNewsLeagueID = 0;
		calendarNewsSubject.Add(new WeekSubject{Week = calendarNewsWeek, LeagueID = calendarNewsLeagueID, NewsATag = calendarNewsATag, NewsBTag = calendarNewsBTag});

		// Statistics
		calendarNewsWeek = 28;
		calendarNewsATag = new string[]{"league", "leader"};
		calendarNewsBTag = new string[]{"league", "stats"};
		calendarNewsLeagueID = 0;
		calendarNewsSubject.Add(new WeekSubject{Week = calendarNewsWeek, LeagueID = calendarNewsLeagueID, NewsATag = calendarNewsATag, NewsBTag = calendarNewsBTag});

		// Cup round 4
		calendarNewsWeek = 29;
		// These resolve to indices 24 and 25.
		calendarNewsATag = new string[]{"cup", "round4", "slota"};
		calendarNewsBTag = new string[]{"cup", "round4", "slotb"};
		calendarNewsLeagueID = 0;
		calendarNewsSubject.Add(new WeekSubject{Week = calendarNewsWeek, LeagueID = calendarNewsLeagueID, NewsATag = calendarNewsATag, NewsBTag = calendarNewsBTag});

		//Statistics
		calendarNewsWeek = 30;
		calendarNewsATag = new string[]{"league", "leader"};
		calendarNewsBTag = new string[]{"league", "stats"};
		calendarNewsLeagueID = 0;
		calendarNewsSubject.Add(new WeekSubject{Week = calendarNewsWeek, LeagueID = calendarNewsLeagueID, NewsATag = calendarNewsATag, NewsBTag = calendarNewsBTag});

		// Statistics
		calendarNewsWeek = 31;
		calendarNewsATag = new string[]{"league", "leader"};
		calendarNewsBTag = new string[]{"league", "stats"};
		calendarNewsLeagueID = 0;
		calendarNewsSubject.Add(new WeekSubject{Week = calendarNewsWeek, LeagueID = calendarNewsLeagueID, NewsATag = calendarNewsATag, NewsBTag = calendarNewsBTag});

		// Statistics
		calendarNewsWeek = 32;
		calendarNewsATag = new string[]{"league", "leader"};
		calendarNewsBTag = new string[]{"league", "stats"};
		calendarNewsLeagueID = 0;
		calendarNewsSubject.Add(new WeekSubject{Week = calendarNewsWeek, LeagueID = calendarNewsLeagueID, NewsATag = calendarNewsATag, NewsBTag = calendarNewsBTag});

		// Statistics
		calendarNewsWeek = 33;
		calendarNewsATag = new string[]{"league", "leader"};
		calendarNewsBTag = new string[]{"league", "stats"};
		calendarNewsLeagueID = 0;
		calendarNewsSubject.Add(new WeekSubject{Week = calendarNewsWeek, LeagueID = calendarNewsLeagueID, NewsATag = calendarNewsATag, NewsBTag = calendarNewsBTag});

		// Statistics
		calendarNewsWeek = 34;
		calendarNewsATag = new string[]{"league", "leader"};
		calendarNewsBTag = new string[]{"league", "stats"};
		calendarNewsLeagueID = 0;
		calendarNewsSubject.Add(new WeekSubject{Week = calendarNewsWeek, LeagueID = calendarNewsLeagueID, NewsATag = calendarNewsATag, NewsBTag = calendarNewsBTag});
		
		//Statistics
		calendarNewsWeek = 35;
		calendarNewsATag = new string[]{"league", "leader"};
		calendarNewsBTag = new string[]{"league", "stats"};
		calendarNewsLeagueID = 0;
		calendarNewsSubject.Add(new WeekSubject{Week = calendarNewsWeek, LeagueID = calendarNewsLeagueID, NewsATag = calendarNewsATag, NewsBTag = calendarNewsBTag});

		// Cup round 5
		calendarNewsWeek = 36;
		// These resolve to indices 26 and 27.
		calendarNewsATag = new string[]{"cup", "round5", "slota"};
		calendarNewsBTag = new string[]{"cup", "round5", "slotb"};
		calendarNewsLeagueID = 0;
		calendarNewsSubject.Add(new WeekSubject{Week = calendarNewsWeek, LeagueID = calendarNewsLeagueID, NewsATag = calendarNewsATag, NewsBTag = calendarNewsBTag});

		// Statistics
		calendarNewsWeek = 37;
		calendarNewsATag = new string[]{"league", "leader"};
		calendarNewsBTag = new string[]{"league", "stats"};
		calendarNewsLeagueID = 0;
		calendarNewsSubject.Add(new WeekSubject{Week = calendarNewsWeek, LeagueID = calendarNewsLeagueID, NewsATag = calendarNewsATag, NewsBTag = calendarNewsBTag});

		// Statistics
		calendarNewsWeek = 38;
		calendarNewsATag = new string[]{"league", "leader"};
		calendarNewsBTag = new string[]{"league", "stats"};
		calendarNewsLeagueID = 0;
		calendarNewsSubject.Add(new WeekSubject{Week = calendarNewsWeek, LeagueID = calendarNewsLeagueID, NewsATag = calendarNewsATag, NewsBTag = calendarNewsBTag});

		// Statistics
		calendarNewsWeek = 39;
		calendarNewsATag = new string[]{"league", "leader"};
		calendarNewsBTag = new string[]{"league", "stats"};
		calendarNewsLeagueID = 0;
		calendarNewsSubject.Add(new WeekSubject{Week = calendarNewsWeek, LeagueID = calendarNewsLeagueID, NewsATag = calendarNewsATag, NewsBTag = calendarNewsBTag});

		// Statistics
		calendarNewsWeek = 40;
		calendarNewsATag = new string[]{"league", "leader"};
		calendarNewsBTag = new string[]{"league", "stats"};
		calendarNewsLeagueID = 0;
		calendarNewsSubject.Add(new WeekSubject{Week = calendarNewsWeek, LeagueID = calendarNewsLeagueID, NewsATag = calendarNewsATag, NewsBTag = calendarNewsBTag});

		// League final
		calendarNewsWeek = 41;
		calendarNewsATag = new string[]{"league", "final", "slota"};
		calendarNewsBTag = new string[]{"league", "final", "slotb"};
		calendarNewsLeagueID = 0;
		calendarNewsSubject.Add(new WeekSubject{Week = calendarNewsWeek, LeagueID = calendarNewsLeagueID, NewsATag = calendarNewsATag, NewsBTag = calendarNewsBTag});

		// League final
		calendarNewsWeek = 42;
		// Week 42 repeats week 41's queries, so both weeks resolve to index 125 for slot A and
		// index 126 for slot B.
		calendarNewsATag = new string[]{"league", "final", "slota"};
		calendarNewsBTag = new string[]{"league", "final", "slotb"};
		calendarNewsLeagueID = 0;
		calendarNewsSubject.Add(new WeekSubject{Week = calendarNewsWeek, LeagueID = calendarNewsLeagueID, NewsATag = calendarNewsATag, NewsBTag = calendarNewsBTag});

		// Cup round 6
		calendarNewsWeek = 43;
		// These resolve to indices 28 and 29.
		calendarNewsATag = new string[]{"cup", "round6", "slota"};
		calendarNewsBTag = new string[]{"cup", "round6", "slotb"};
		calendarNewsLeagueID = 0;
		calendarNewsSubject.Add(new WeekSubject{Week = calendarNewsWeek, LeagueID = calendarNewsLeagueID, NewsATag = calendarNewsATag, NewsBTag = calendarNewsBTag});

		// League awards
		calendarNewsWeek = 44;
		// Slot A always resolves to index 68. The single-tag slot B query splits evenly between
		// indices 68 and 69, so both slots name the same entry half the time.
		calendarNewsATag = new string[]{"award", "league"};
		calendarNewsBTag = new string[]{"award"};
		calendarNewsLeagueID = 0;
		calendarNewsSubject.Add(new WeekSubject{Week = calendarNewsWeek, LeagueID = calendarNewsLeagueID, NewsATag = calendarNewsATag, NewsBTag = calendarNewsBTag});

		// World awards
		calendarNewsWeek = 45;
		// Slot A always resolves to index 69, and slot B again splits between 68 and 69, matching
		// slot A half the time.
		calendarNewsATag = new string[]{"award", "world"};
		calendarNewsBTag = new string[]{"award"};
		calendarNewsLeagueID = 0;
		calendarNewsSubject.Add(new WeekSubject{Week = calendarNewsWeek, LeagueID = calendarNewsLeagueID, NewsATag = calendarNewsATag, NewsBTag = calendarNewsBTag});

		// The list holds 46 entries, one for each week from 0 to 45.
		return calendarNewsSubject;
		
	}

	/// <summary>
	/// Returns the catalogue index of a random item among those sharing the most tags with the
	/// query. An item's score is the number of query tags that equal one of its own tags, and items
	/// scoring 0 are never chosen. A null tag never matches, since no catalogue tag is null. For
	/// cup, round2, slota, null, null: NEWS21 scores 3, NEWS19, NEWS22 and four more score 2, NEWS132 and
	/// 13 more score 1, so index 20 is returned every time.
	/// </summary>
	public int GetNewsID(string tag1, string tag2, string tag3, string tag4, string tag5){
		
		// The whole catalogue is rebuilt for each call, which means 181 entries and their tag
		// lists. The index returned refers to this order, which is the same on every NewsList
		// call, so it can be used against any list that NewsList returns.
		List<News> newsList = NewsList();
		// Each list collects catalogue positions for one score, from 1 to 5, in ascending order,
		// since entries are visited from index 0 upward.
		List<int> newGet1 = new List<int>();
		List<int> newGet2 = new List<int>();
		List<int> newGet3 = new List<int>();
		List<int> newGet4 = new List<int>();
		List<int> newGet5 = new List<int>();
		// Stays 0 unless some bucket is non-empty, which gives the no-match result.
		int randomNews = 0;
		
		for(int x =0; x<newsList.Count;x++){
			int score = 0;
			
			// Each of the entry's tags is compared with all five query tags using ordinal,
			// case-sensitive string equality. NEWS2 against league, leader, null, null, null: its
			// first tag matches tag1, its second matches tag2 and secondleader matches nothing, so
			// the score is 2. A repeated query tag counts each time: league, league against NEWS1
			// scores 2 from one entry tag.
			for(int y=0;y<newsList[x].NewsTags.Count;y++){
				if( tag1 == newsList[x].NewsTags[y]){
					score++;
				}
				if( tag2 == newsList[x].NewsTags[y]){
					score++;
				}
				if( tag3 == newsList[x].NewsTags[y]){
					score++;
				}
				if( tag4 == newsList[x].NewsTags[y]){
					score++;
				}
				if( tag5 == newsList[x].NewsTags[y]){
					score++;
				}
			}
			
			// A score of 0 lands in no bucket. Since no entry repeats a tag, each query tag
			// matches at most one tag per entry, so the score never exceeds 5 and every nonzero
			// score has a bucket.
			if(score==1){
				newGet1.Add(x);
			}
			else{
			if(score==2){
					newGet2.Add(x);
				}
				else{
					if(score==3){
						newGet3.Add(x);
					}
					else{
						if(score==4){
							newGet4.Add(x);
						}
						else{
							if(score==5){
								newGet5.Add(x);
							}
						}
					}
				}
			}
			
		}
		
		// Buckets are checked from score 5 down, so only the highest nonzero score competes. One
		// entry at 3 beats any number of entries at 2.
		if(newGet5.Count>0){
			// With ints, Random.Range excludes its upper bound, so the draw is 0 to Count minus 1
			// and every entry in the bucket is equally likely. Random here is UnityEngine.Random,
			// the only Random in the imported namespaces, so results follow Unity's shared random
			// state.
			randomNews = Random.Range(0,newGet5.Count);
			randomNews = newGet5[randomNews];
		}
		else{
			if(newGet4.Count>0){
				randomNews = Random.Range(0,newGet4.Count);
				randomNews = newGet4[randomNews];
			}
			else{
				if(newGet3.Count>0){
					randomNews = Random.Range(0,newGet3.Count);
					randomNews = newGet3[randomNews];
				}
				else{
					if(newGet2.Count>0){
						randomNews = Random.Range(0,newGet2.Count);
						randomNews = newGet2[randomNews];
					}else{
						if(newGet1.Count>0){
							randomNews = Random.Range(0,newGet1.Count);
							randomNews = newGet1[randomNews];
						}else{
							// Tags that no entry holds, or all five null, end here. A result of 0
							// can therefore mean either no match or a real draw of NEWS1.
							randomNews = 0;
						}
					}
				}
			}
		}

		// Returns a catalogue position from 0 to 180, equal to that entry's NewsID.
		return randomNews;
	}

	/// <summary>
	/// Returns a new string and leaves newsText untouched; a null newsText throws on the first
	/// Replace. Each Replace is ordinal and case-sensitive, swaps every occurrence, and works on
	/// the previous step's output. Names inserted early are therefore scanned by later calls too,
	/// and a placeholder whose text contains another placeholder must be replaced before it.
	/// </summary>
	public string CustomFieldsReplace(string newsText, int leagueID){

		// This list is indexed directly by team IDs from DataManager (cup winners and cup match
		// sides), so every such ID must be a valid index into it.
		List<DataManager.Team> teams = dataManager.Teams(99);
		// If a name getter returns null, String.Replace removes the placeholder instead of
		// failing.
		string newsWithCustomField = newsText.Replace("playername",dataManager.GetPlayerName());
		newsWithCustomField = newsWithCustomField.Replace("leagueleadername",dataManager.GetLeaderName(leagueID));
		newsWithCustomField = newsWithCustomField.Replace("leaderwins",dataManager.GetLeaderWins(leagueID).ToString());
		newsWithCustomField = newsWithCustomField.Replace("leaderpoints",dataManager.GetLeaderPoints(leagueID).ToString());
		// leadergoalspro must come before leadergoals. With 12 goals, the text leadergoalspro
		// becomes 12. In the reverse order the shorter key would match first and leave 12pro. Both
		// keys take their value from GetLeaderGoalsPro.
		newsWithCustomField = newsWithCustomField.Replace("leadergoalspro",dataManager.GetLeaderGoalsPro(leagueID).ToString());
		newsWithCustomField = newsWithCustomField.Replace("leadergoals",dataManager.GetLeaderGoalsPro(leagueID).ToString());
		newsWithCustomField = newsWithCustomField.Replace("leaderloss",dataManager.GetLeaderLoss(leagueID).ToString());
		// leaguesecondleader does not contain leagueleadername, so replacing leagueleadername
		// earlier leaves it intact.
		newsWithCustomField = newsWithCustomField.Replace("leaguesecondleader",dataManager.GetSecondLeaderName(leagueID));
		// leaguelast is replaced before lastlosses, lastgoalscon and lastpoints, none of which it
		// contains, so their relative order does not change the result.
		newsWithCustomField = newsWithCustomField.Replace("leaguelast",dataManager.GetLastName(leagueID));
		newsWithCustomField = newsWithCustomField.Replace("lastlosses",dataManager.GetLastLosses(leagueID).ToString());
		newsWithCustomField = newsWithCustomField.Replace("lastgoalscon",dataManager.GetLastGoalsCon(leagueID).ToString());
		newsWithCustomField = newsWithCustomField.Replace("bestattackname",dataManager.GetBestAttackName(leagueID));
		newsWithCustomField = newsWithCustomField.Replace("bestattackgoals",dataManager.GetBestAttackGoals(leagueID).ToString());
		newsWithCustomField = newsWithCustomField.Replace("bestdefencename",dataManager.GetBestDeffenceName(leagueID));
		newsWithCustomField = newsWithCustomField.Replace("bestdefencegoals",dataManager.GetBestDeffenceGoals(leagueID).ToString());
		newsWithCustomField = newsWithCustomField.Replace("pointsdiferenceleadersecond",dataManager.GetPointsDifferenceLeaderSecond(leagueID).ToString());
		newsWithCustomField = newsWithCustomField.Replace("lastpoints",dataManager.GetLastPoints(leagueID).ToString());
		// Season and week values are read again from DataManager on each call rather than stored
		// here.
		newsWithCustomField = newsWithCustomField.Replace("seasonnumber",dataManager.Season().ToString());

		// Cup placeholders are filled only when leagueID is below 10. For other IDs, words such as
		// cupchampion stay in the text as written.
		if(leagueID < 10){
			// Week above 14 first holds at week 15, the week WeekSubjects tags with cup round 2.
			// Each Week() call asks DataManager again.
			if(dataManager.Week()>14){
				// Four GetWinnerTeamID calls use the cup match index pairs 0 and 4, 1 and 5, 2 and
				// 6, and 3 and 7, one winner for each of the four semifinal placeholders.
				newsWithCustomField = newsWithCustomField.Replace("cupsemifinalteama",teams[dataManager.GetWinnerTeamID(leagueID,0,4)].TeamName);
				newsWithCustomField = newsWithCustomField.Replace("cupsemifinalteamb",teams[dataManager.GetWinnerTeamID(leagueID,1,5)].TeamName);
				newsWithCustomField = newsWithCustomField.Replace("cupsemifinalteamc",teams[dataManager.GetWinnerTeamID(leagueID,2,6)].TeamName);
				newsWithCustomField = newsWithCustomField.Replace("cupsemifinalteamd",teams[dataManager.GetWinnerTeamID(leagueID,3,7)].TeamName);
			}
			
			// From week 29, the pairs 8/10 and 9/11 give the two final teams. CupMatches always
			// holds legs 0 to 13, so match 12 is read directly. Each CupMatches call
			// fetches the list again.
			if(dataManager.Week()>28){
				newsWithCustomField = newsWithCustomField.Replace("cupfinalteama",teams[dataManager.GetWinnerTeamID(leagueID,8,10)].TeamName);
				newsWithCustomField = newsWithCustomField.Replace("cupfinalteamb",teams[dataManager.GetWinnerTeamID(leagueID,9,11)].TeamName);
				// The score reads as home goals, a hyphen, then away goals; scores 2 and 1 give
				// 2-1. CupMatches is called twice in this line alone.
				newsWithCustomField = newsWithCustomField.Replace("cupfinalscoregame1",dataManager.CupMatches(leagueID)[12].ScoreHome.ToString() + "-" + dataManager.CupMatches(leagueID)[12].ScoreAway.ToString());
				// Home and away team IDs from cup match 12 index the same teams list used for the
				// winners above.
				newsWithCustomField = newsWithCustomField.Replace("cupfinalhometeamgame1",teams[dataManager.CupMatches(leagueID)[12].HomeTeamID].TeamName);
				newsWithCustomField = newsWithCustomField.Replace("cupfinalawayteamgame1",teams[dataManager.CupMatches(leagueID)[12].AwayTeamID].TeamName);
			}
			
			// Week above 42 first holds at week 43, the week WeekSubjects tags with cup round 6.
			// The champion comes from the index pair 12 and 13.
			if(dataManager.Week()>42){
				newsWithCustomField = newsWithCustomField.Replace("cupchampion",teams[dataManager.GetWinnerTeamID(leagueID,12,13)].TeamName);
				// When this block runs, the week is past 42, so the week > 28 block has already
				// replaced "cupfinalscoregame1". If this ran first, the match-13 score would be
				// followed by the leftover letters "game1".
				newsWithCustomField = newsWithCustomField.Replace("cupfinalscore",dataManager.CupMatches(leagueID)[13].ScoreHome.ToString() + "-" + dataManager.CupMatches(leagueID)[13].ScoreAway.ToString());
			}
		}

		// The league name always comes from PlayerLeagueID, not from the leagueID argument, and
		// this happens for any leagueID, including those the cup block skips.
		newsWithCustomField = newsWithCustomField.Replace("leaguename",dataManager.Leagues()[dataManager.PlayerLeagueID()].LeagueName);
		// Uses the leagueID argument, unlike leaguename just above.
		newsWithCustomField = newsWithCustomField.Replace("leagueroundsplayed",dataManager.GetMatchesPlayed(leagueID).ToString());

		// When currentHomeTeam is 99 or more, the three placeholders below stay in the text.
		// currentAwayTeam gets no check of its own and is used only inside this branch.
		if(GameManager.instance.currentHomeTeam < 99){
			// Teams(99) is fetched again for each of these lines instead of reusing the teams list
			// fetched at the start.
			newsWithCustomField = newsWithCustomField.Replace("currenthometeam",dataManager.Teams(99)[GameManager.instance.currentHomeTeam].TeamName);
			newsWithCustomField = newsWithCustomField.Replace("currentawayteam",dataManager.Teams(99)[GameManager.instance.currentAwayTeam].TeamName);
			// The stadium array is indexed by the same home team ID as the team name on the line
			// above.
			newsWithCustomField = newsWithCustomField.Replace("currentstadium",GameManager.instance.TeamStadiumName[GameManager.instance.currentHomeTeam]);
		}

		newsWithCustomField = newsWithCustomField.Replace("playerteam",dataManager.Teams(99)[dataManager.PlayerTeamID()].TeamName);
		// Reads MatchManager.instance directly, so that singleton must be assigned whenever a text
		// is filled, even if the text has no playergoals placeholder.
		newsWithCustomField = newsWithCustomField.Replace("playergoals",MatchManager.instance.characterGoals.ToString());
		newsWithCustomField = newsWithCustomField.Replace("weeknumber",dataManager.Week().ToString());

		// Placeholders whose conditions were not met are returned unchanged, as plain words.
		return newsWithCustomField;
	}

	/// <summary>
	/// One catalogue entry, filled only by object initializers in NewsList. NewsID equals the
	/// entry's position, and NewsKey is "NEWS" plus NewsID plus one, so position 20 has key NEWS21.
	/// </summary>
	public class News{
		public int NewsID;
		public string NewsKey;
		/// <summary>
		/// Each entry owns its own list. Order within the list plays no part in GetNewsID's score,
		/// and duplicate tags would be counted more than once.
		/// </summary>
		public List<string> NewsTags;
		public int NewsImageID;
	}

	/// <summary>
	/// The tags for the two news slots of one schedule week. Each array holds one to three tags,
	/// and LeagueID is 0 in every entry built here.
	/// </summary>
	public class WeekSubject{
		/// <summary>
		/// Equals the entry's index in the list WeekSubjects returns.
		/// </summary>
		public int Week;
		public int LeagueID;
		/// <summary>
		/// Each array holds at most three tags, fewer than the five GetNewsID accepts.
		/// </summary>
		public string[] NewsATag;
		public string[] NewsBTag;
	}

}
