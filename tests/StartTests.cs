/*
 * Drives the game outside the match through the host's command lines: menu, new career, character
 * looks, league and contract choice, competition intros, tables, kits, the week and day flow with
 * ads, newspaper, interview, relations, payments, days off, the season end, training drills,
 * store, market purchases, stats, language and chat. Each test starts from the base class's empty
 * temporary PlayerPrefs and seeded random state; PlayerPrefs keys are written directly to put the
 * career at a week, day or value, and Restart reads them back. Results are read from GameState,
 * DataManager and label texts, and Output returns only the log one command writes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Example;
using Soomla.Store;
using UnityEngine;
using Xunit;

// The game, driven through the start as its console drives them: clicks, calls, triggers,
// contacts and time on the scene that example/ builds. The match itself has its own tests.
public class StartTests : GameTest
{
    [Fact]
    public void StartShowsTheMenuWithContinueOffAndTheStoreDetail()
    {
        // With no saved career ContinueGame is reported disabled by Show, its click is logged as
        // refused, and the state stays InitialMenu.
        Assert.Equal(GameState.InitialMenu, State);
        Assert.True(Shown("PanelInitialMenu"));
        Assert.Contains("ButtonContinueGame: disabled", host.Show());
        Run("click ContinueGame");
        Assert.Contains("ButtonContinueGame is disabled", log.ToString());
        Assert.Equal(GameState.InitialMenu, State);
        Assert.Equal(StoreInfo.GetItemByItemId("product_a").Description, Text("StoreProductLabel"));
        // The price label shows the store asset's price with its sign, as the store test also
        // relies on.
        Assert.Equal("$ -3636", Text("StoreProductLPrice"));
        Assert.False(Shown("SoccerMatch") || Shown("Training"));
    }

    [Fact]
    public void NewGameResetsTheCareerAndOpensTheCharacterScreen()
    {
        // Values written before NewGame must all be replaced by a fresh career: week 1, no goals,
        // full energy, salary 250, no saved game.
        PlayerPrefs.SetInt("week", 9);
        PlayerPrefs.SetInt("player-goals", 4);
        PlayerPrefs.SetFloat("player-energy", 0.1f);
        Run("click NewGame");
        Assert.Equal(GameState.CustomCharacter, State);
        Assert.True(Shown("CustomCharacterObject"));
        Assert.Equal(1, Data.Week());
        Assert.Equal(0, Data.PlayerGoals());
        Assert.Equal(1f, Data.PlayerEnergy());
        Assert.Equal(250, Data.PlayerSalary());
        Assert.Equal(0, Data.SavedGame());
    }

    [Fact]
    public void NewGameAsksForConfirmationOnceACareerExists()
    {
        NewCareer();
        // Restart loads the saved career, so NewGame now asks for confirmation; after cancelling
        // it asks again, and only ConfirmNewGame reaches the character screen.
        Restart();
        Run("click NewGame");
        Assert.Equal(GameState.NewGameConfirmation, State);
        Run("click CancelNewGame", "wait 2", "click NewGame");
        Assert.Equal(GameState.NewGameConfirmation, State);
        Run("click ConfirmNewGame");
        Assert.Equal(GameState.CustomCharacter, State);
    }

    [Fact]
    public void CharacterLooksAndNameGoOnToLeagueSelection()
    {
        // A 2-second wait separates repeated clicks on the same button here and throughout these
        // tests; type sets the name field's text.
        Run("click NewGame", "click PrevHair", "click NextSkin", "click PrevBoots", "wait 2", "click PrevHair", "type PlayerCustomizationName Pele");
        Assert.Contains("CustomCharacterObject: body 1, hair 19, shoes 9", host.Show());
        // Three NextHair clicks take hair from 19 to 1, so the index wraps past its top.
        Run("wait 2", "click NextHair", "wait 2", "click NextHair", "wait 2", "click NextHair", "click TeamSelection");
        Assert.Equal(GameState.TeamSelection, State);
        Assert.False(Shown("CustomCharacterObject"));
        Assert.Equal(new[] { 1, 1, 9 }, new[] { Data.PlayerBody(), Data.PlayerHair(), Data.PlayerShoes() });
        Assert.Equal("Pele", Data.GetPlayerName());
    }

    [Fact]
    public void ALeagueGivesContractOffersAndAcceptingSavesTheCareer()
    {
        // Offers browsed first: a new list draws its teams again and starts again at its offer 0.
        Run("click NewGame", "click TeamSelection", "click SelectLeague3", "click NextContract", "wait 2", "click NextContract");
        List<string> first = Game.ContractInfos.ConvertAll(offer => offer.TeamName);
        Run("click TeamSelection", "click SelectLeague3");
        // Team names are compared because reselecting league 3 must draw a different list; the
        // seed from the base class keeps the draw repeatable.
        Assert.NotEqual(first, Game.ContractInfos.ConvertAll(offer => offer.TeamName));
        Assert.Equal(GameState.TeamContract, State);
        Assert.Equal(Data.Leagues()[3].LeagueName, Text("TeamContractLeagueNameLabel"));
        Assert.Equal(Game.ContractInfos[0].TeamName, Text("TeamContractTeamNameLabel"));
        Assert.StartsWith("Salário: 250/semana", Text("TeamContractLabel"));
        // Accepting takes the shown offer, offer 0 since the new list started there, and saves the
        // career in league 3 with that offer's team.
        Run("click AcceptContract");
        Assert.Equal(1, Data.SavedGame());
        Assert.Equal(3, Data.PlayerLeagueID());
        Assert.Equal(Game.ContractInfos[0].TeamID, Data.PlayerTeamID());
        Assert.Equal(GameState.LeagueOpening, State);
    }

    [Fact]
    public void ContractBrowsingWrapsAtBothEnds()
    {
        // League 5 offers three teams: Previous from offer 0 wraps to 2, Next from 2 wraps to 0,
        // and another Next gives 1, the offer accepted.
        Run("click NewGame", "click TeamSelection", "click SelectLeague5", "click PreviousContract");
        Assert.Equal(3, Game.ContractInfos.Count);
        Assert.Equal(Game.ContractInfos[2].TeamName, Text("TeamContractTeamNameLabel"));
        Run("click NextContract");
        Assert.Equal(Game.ContractInfos[0].TeamName, Text("TeamContractTeamNameLabel"));
        Run("wait 2", "click NextContract");
        Assert.Equal(Game.ContractInfos[1].TeamName, Text("TeamContractTeamNameLabel"));
        Run("click AcceptContract");
        Assert.Equal(Game.ContractInfos[1].TeamID, Data.PlayerTeamID());
    }

    [Fact]
    public void ContinuingOpensTheCompetitionIntroThenTheTablesOrTheDayOffMenu()
    {
        NewCareer();
        // Each week written picks an intro: 7 the cup, 2 the world, 44 the awards, anything else
        // the league; the loop ends on week 1, so the 3.1-second wait passes the league intro to
        // league 3's tables.
        foreach (int week in new[] { 7, 2, 44, 1 })
        {
            PlayerPrefs.SetInt("week", week);
            Restart();
            Run("click ContinueGame");
            Assert.Equal(week == 7 ? GameState.CupOpening : week == 2 ? GameState.WorldOpening : week == 44 ? GameState.AwardOpening : GameState.LeagueOpening, State);
        }
        Run("wait 3.1");
        Assert.Equal(GameState.Championships, State);
        Assert.Equal(Data.Leagues()[3].LeagueName, Text("LeagueHeaderLabel"));
        // A day of 1 sends ContinueGame through the day-off intro to its menu instead.
        PlayerPrefs.SetInt("day", 1);
        Restart();
        Run("click ContinueGame");
        Assert.Equal(GameState.DayOffOpening, State);
        Run("wait 2.1");
        Assert.Equal(GameState.DayOffMenu, State);
    }

    [Fact]
    public void ChampionshipTablesShowStandingsCalendarCupAndNews()
    {
        NewCareer();
        // Each of leagues 0 to 10 shows its standings, calendar and news, and only league 10 hides
        // the cup tables.
        for (int league = 0; league <= 10; league++)
        {
            Run("click Championship_" + league);
            Assert.Equal(Data.Leagues()[league].LeagueName, Text("LeagueHeaderStandingLabel"));
            Assert.StartsWith("1 - ", Text("LeagueStandingTeams0"));
            Assert.StartsWith("(18) ", Text("LeagueCalendar89"));
            Assert.StartsWith("NEWS", Text("LeagueNewsALabel"));
            Assert.Equal(league < 10, Shown("CupTablesObject"));
        }
        Run("wait 2", "click Championship_3");
        // The cup label shows team 30's name cut to its first five characters, and later cup slots
        // show a dash.
        Assert.Equal(Data.Teams(99)[30].TeamName.Substring(0, 5), Text("CupTeamsLabel0"));
        Assert.Equal("-", Text("CupTeamsLabel14"));
        Assert.Equal("-", Text("CupResultsLabels27"));
    }

    [Fact]
    public void UniformSelectionFindsTheNextMatchAndSelectsKits()
    {
        NewCareer();
        Run("click UniformSelection");
        Assert.Equal(GameState.UniformSelection, State);
        Assert.True(Shown("SelectUniformsObject"));
        Assert.Equal(Data.Teams(99)[Game.currentHomeTeam].TeamName, Text("UniformSelectionHomeTeamNameLabel"));
        Assert.Equal(Data.Teams(99)[Game.currentAwayTeam].TeamName, Text("UniformSelectionAwayTeamNameLabel"));
        Assert.StartsWith("league - Round 1", Text("UniformSelectionMatchInfoLabel"));
        // Kit B swaps colours: the home material A takes the home team's B colour, and the away
        // material B takes the away team's A colour; HomeKitA restores the A colour.
        Run("click HomeKitB", "click AwayKitB");
        Assert.Equal(Game.TeamMaterialCorB[Game.currentHomeTeam], Game.HomeMaterialCorA.color);
        Assert.Equal(Game.TeamMaterialCorA[Game.currentAwayTeam], Game.AwayMaterialCorB.color);
        Run("click HomeKitA");
        Assert.Equal(Game.TeamMaterialCorA[Game.currentHomeTeam], Game.HomeMaterialCorA.color);
        Assert.Contains("HomeKit: ", host.Show());
    }

    [Fact]
    public void AWeekWithoutAMatchForThePlayerGoesToTheNextDayAfterTheAds()
    {
        NewCareer();
        // The test depends on the player's team ID not being a multiple of ten, checked before
        // week 2 is set.
        Assert.NotEqual(0, Data.PlayerTeamID() % 10);
        PlayerPrefs.SetInt("week", 2);
        Restart();
        int ads = AdNetwork.interstitialsShown;
        Run("click ContinueGame", "wait 2.1");
        Assert.Equal(GameState.WorldOpening, State);
        Assert.StartsWith("Your team is not participating", Text("NotificationWindowMessageLabel"));
        Run("click CloseNotification", "wait 1");
        Assert.Equal(GameState.Championships, State);
        // With no match for the team, UniformSelection moves the day to 1 and shows one
        // interstitial within 0.3 seconds, then the day-off intro after another 0.3.
        Run("click UniformSelection", "wait 0.3");
        Assert.Equal(1, Data.Day());
        Assert.Equal(ads + 1, AdNetwork.interstitialsShown);
        Run("wait 0.3");
        Assert.Equal(GameState.DayOffOpening, State);
    }

    [Fact]
    public void TheEndOfAMatchChangesRelationsAndPrintsTheNewspaper()
    {
        NewCareer();
        float[] before = Data.GetAllRelations();
        // PlayMatch(2, 0) gives two home goals, so the player wins only when home, and the
        // character scores them only then, away they come from Home1; that picks the win or loss
        // and gol or apagada tags.
        PlayMatch(2, 0);
        bool home = Game.currentHomeTeam == Data.PlayerTeamID();
        Assert.Equal(1, Data.Day());
        Run("click EndGame");
        // Plus clamps each relation to 0 through 1, so the -1 on relation 3 leaves it at 0
        // whatever it was before.
        Near(Plus(before, home ? new[] { 0, 0.1f, 0.1f, -1, 0.1f, 0.1f, 0, 0 } : new[] { 0, -0.05f, -0.05f, -1, -0.05f, -0.05f, 0, 0 }), Data.GetAllRelations());
        Run("wait 0.5");
        Assert.Equal(GameState.Newspapper, State);
        Assert.Contains("home", News("NewsALabel").NewsTags);
        Assert.Contains(home ? "win" : "loss", News("NewsBLabel").NewsTags);
        Assert.Contains(home ? "gol" : "apagada", News("NewsCLabel").NewsTags);
        Assert.Equal("WEEK 1 - SEASON 2015", Text("NewsHeader"));
    }

    [Fact]
    public void InterviewAnswersChangeRelationsAndMakeTheNews()
    {
        NewCareer();
        // The call command invokes InterviewDay directly; answer B adds its values to the
        // relations and its news key leads column C of the newspaper 3 seconds later.
        Run("call GameManager.InterviewDay");
        Assert.Equal(GameState.Interview, State);
        InterviewManager.Interview interview = Game.currentInterview;
        Assert.Equal(interview.QuestionKey, Text("InterviewQuestionLabel"));
        Assert.Equal(interview.AnswerCKey, Text("InterviewAnswerCLabel"));
        float[] before = Data.GetAllRelations();
        Run("click InterviewAnswerB");
        Near(Plus(before, interview.AnswerBvaluesAdded), Data.GetAllRelations());
        Run("wait 3");
        Assert.Equal(GameState.Newspapper, State);
        Assert.Equal(interview.AnswerBNewsKey, Text("NewsCLabel"));
    }

    [Fact]
    public void RelationsGoOnToPaymentsOrOnDayOneToTheAds()
    {
        NewCareer();
        Run("click Relations", "wait 2");
        Assert.Equal(GameState.Relations, State);
        // A new career shows relation slider 1 at 0.5; before any match RelationsAdvance leads to
        // Payments.
        Assert.Equal(0.5f, Host.Find("RelationSliders1").GetComponent<UISlider>().value, 3);
        Run("click RelationsAdvance");
        Assert.Equal(GameState.Payments, State);
        PlayMatch(1, 1);
        int ads = AdNetwork.interstitialsShown;
        // After a played match, day 1, the same advance shows one interstitial and reaches the
        // day-off intro within 0.6 seconds.
        Run("wait 2", "click Relations", "click RelationsAdvance", "wait 0.6");
        Assert.Equal(ads + 1, AdNetwork.interstitialsShown);
        Assert.Equal(GameState.DayOffOpening, State);
    }

    [Fact]
    public void ADayOffBoughtAdvancesTheWeekAndPaysThenFootagramAndPayments()
    {
        NewCareer();
        PlayMatch(3, 0);
        Run("click Relations", "click RelationsAdvance", "wait 2.6");
        Assert.Equal(GameState.DayOffMenu, State);
        StoreInventory.GiveItem("currency_main", 2000);
        float[] before = Data.GetAllRelations();
        int bonus = Data.BonusToPay();
        // Pay is the salary 250, plus relation 1 after this day off's impact times 100 and
        // rounded, plus the match bonus: relation 1 at 0.6 with a bonus of 100 gives 250 + 60 +
        // 100 = 410.
        int pay = 250 + Mathf.RoundToInt(Plus(before, DayoffManager.instance.Dayoffdialogs()[3].RelationsImpact)[1] * 100) + bonus;
        Run("click DayOff3");
        Assert.Equal(GameState.Footagram, State);
        Assert.Equal("FootagramPhotos3", GUIManager.instance.FootagramPicture.mainTexture.name);
        Assert.Equal(2, Data.Week());
        Assert.Equal(0, Data.Day());
        // The balance is the 2000 given plus the pay, less 1699, and the week advance has also
        // played league 0's match 0.
        Assert.Equal(2000 + pay - 1699, Coins);
        Assert.Equal(1, Data.Matches(0)[0].Played);
        Near(Plus(before, DayoffManager.instance.Dayoffdialogs()[3].RelationsImpact), Data.GetAllRelations());
        Run("click FootagramAdvance");
        Assert.Equal(GameState.Relations, State);
        Run("wait 2", "click RelationsAdvance");
        Assert.Equal(GameState.Payments, State);
        // Payments shows the total and the bonus with ",00" after them.
        Assert.Equal("$ " + pay + ",00", Text("FootbankTotalLabel"));
        Assert.Equal("$ " + bonus + ",00", Text("FootbankBonusLabel"));
        Run("click PaymentAdvance");
        Assert.Equal(GameState.WorldOpening, State);
    }

    [Fact]
    public void DayOffTenGoesStraightToTheNextMatchDay()
    {
        NewCareer();
        Run("click DayOff10");
        Assert.Equal(GameState.Relations, State);
        Assert.Equal(2, Data.Week());
        // 250 + 50 agrees with the pay formula above when relation 1 stays at the 0.5 a new career
        // shows and no bonus is due.
        Assert.Equal(250 + 50, Coins);
    }

    [Fact]
    public void ADayOffOrPhysioWithoutCoinsIsRefusedAndNothingAdvances()
    {
        NewCareer();
        PlayMatch(0, 0);
        Run("click Relations", "click RelationsAdvance", "wait 2.6");
        // Fatigue is written only after the day-off menu is open; with no coins DayOff5 opens the
        // market store with the refusal and leaves week 1, day 1 and 0 coins.
        PlayerPrefs.SetFloat("player-fadiga", 0.8f);
        Run("click DayOff5");
        Assert.Equal(GameState.DayOffMenu, State);
        Assert.True(Shown("PanelMarketStore"));
        Assert.Equal("You don't have enough $ to buy this item.", Text("NotificationWindowMessageLabel"));
        Assert.Equal(new[] { 1, 1, 0 }, new[] { Data.Week(), Data.Day(), Coins });
        Run("click CloseNotification", "click CloseMarketPurchase", "click TrainingMenu", "click Physio");
        // Physio without coins leaves fatigue and balance unchanged.
        Assert.Equal(0.8f, Data.PlayerFadiga());
        Assert.Equal(0, Coins);
    }

    [Fact]
    public void WeeksSimulateTheCompetitionsAndTheSeasonEndsWithTrophiesAndOffers()
    {
        NewCareer();
        foreach (DataManager.Match match in Data.Matches(3))
        {
            bool home = match.HomeTeamID == Data.PlayerTeamID();
            if (home || match.AwayTeamID == Data.PlayerTeamID())
            {
                // Keys join league 3, the match ID and the field, so match 12 with the player home
                // writes "312ScoreHome" as 5 and "312Played" as 1.
                PlayerPrefs.SetInt("3" + match.MatchID + (home ? "ScoreHome" : "ScoreAway"), 5);
                PlayerPrefs.SetInt("3" + match.MatchID + "Played", 1);
            }
        }
        Run("click DayOff10");
        // One week plays league 0's matches up to index 4 and not 5.
        Assert.Equal(1, Data.Matches(0)[4].Played);
        Assert.Equal(0, Data.Matches(0)[5].Played);
        // The first DayOff10 reached week 2 and these 42 more reach week 44, by which every league
        // and cup has been played.
        for (int week = 2; week < 44; week++)
        {
            Run("wait 2", "click DayOff10");
        }
        Assert.Equal(44, Data.Week());
        for (int league = 0; league <= 10; league++)
        {
            Assert.DoesNotContain(Data.Matches(league), match => match.Played == 0);
            Assert.True(league == 10 || Data.CupMatches(league)[13].Played == 1);
        }
        Restart();
        Run("click ContinueGame");
        Assert.Equal(GameState.AwardOpening, State);
        // A seed whose ten league draws give only four leagues: the offers still find five.
        UnityEngine.Random.InitState(3);
        Run("wait 3.1", "click UniformSelection");
        Assert.Equal(GameState.TeamContract, State);
        // Seven offers appear; the one shown is the player's current team.
        Assert.Equal(7, Game.ContractInfos.Count);
        Assert.Equal(Data.Teams(99)[Data.PlayerTeamID()].TeamName, Text("TeamContractTeamNameLabel"));
        Run("click AcceptContract");
        // Accepting awards trophy 7, starts the next season at week 1, day 0, and leaves the
        // player's team at index 30 of league 3's last standings.
        Assert.Equal(1, PlayerPrefs.GetInt("player-trophy-7"));
        Assert.Equal(new[] { 2016, 1, 0 }, new[] { Data.Season(), Data.Week(), Data.Day() });
        Assert.Equal(Data.PlayerTeamID(), Data.LastStandings(3)[30].TeamID);
        Assert.Equal(GameState.LeagueOpening, State);
        Run("click PlayerStats");
        Assert.Contains("PlayerStatsTrophySprites7: sprite trophy7", host.Show());
    }

    [Fact]
    public void TrainingDrillsThreeRoundsDecideTheXp()
    {
        NewCareer();
        // Experience 2 opens drill 0 at level A2, not A0, and starting it takes energy from 1 to
        // 0.8.
        PlayerPrefs.SetInt("player-experience", 2);
        Run("click TrainingMenu", "click StartTraining0");
        Assert.Equal("You will receive a launch, avoid obstacles and shoot into the goal.", Text("NotificationWindowMessageLabel"));
        Run("click CloseNotification", "wait 1");
        Assert.Equal(GameState.InTraining, State);
        Assert.True(Shown("TrainingA2") && !Shown("TrainingA0"));
        Assert.Equal(0.8f, Data.PlayerEnergy(), 3);
        // Each drill runs three rounds 4 seconds apart; here a goal, an obstacle hit and the
        // goalkeeper then the ball's exit, and 3.1 seconds after the last the feedback screen
        // shows the gains.
        Run("contact Passer", "trigger Goal", "wait 4", "trigger Obstacle1", "wait 4", "trigger Goalkeeper", "trigger BallExit", "wait 3.1");
        Assert.Equal(GameState.TrainingFeedback, State);
        Assert.Equal(new[] { 6, 2, 2, 0, 2, 0 }, new[] { Data.PlayerShoot(), Data.PlayerStamina(), Data.PlayerSpeed(), Data.PlayerDefense(), Data.PlayerControl(), Data.PlayerPass() });
        Assert.Equal("Shoot (+6%)", Text("TrainingResultShootTitleLabel"));
        Assert.False(Shown("Training"));

        // Drill 1 adds to stamina, speed, control and pass, leaving shoot and defense as they
        // were.
        Run("click TrainingMenu", "click StartTraining1", "click CloseNotification", "wait 1", "trigger Receiver", "wait 4", "contact Receiver", "wait 4", "trigger Defender", "trigger Defender", "wait 3.1");
        Assert.Equal(new[] { 6, 5, 5, 0, 8, 6 }, new[] { Data.PlayerShoot(), Data.PlayerStamina(), Data.PlayerSpeed(), Data.PlayerDefense(), Data.PlayerControl(), Data.PlayerPass() });

        // Drill 2's rounds are character contacts and an opponent goal, and only defense is
        // checked, 9 afterwards.
        Run("click TrainingMenu", "click StartTraining2", "click CloseNotification", "wait 1", "contact TrainingCharacter", "contact TrainingCharacter", "contact TrainingCharacter");
        Run("wait 4", "trigger OpponentGoal", "wait 4", "contact TrainingCharacter", "contact TrainingCharacter", "contact TrainingCharacter", "wait 3.1");
        Assert.Equal(9, Data.PlayerDefense());
    }

    [Fact]
    public void TrainingPauseDrillThreePassShotAndPhysio()
    {
        NewCareer();
        Run("click TrainingMenu", "click StartTraining0", "click CloseNotification", "wait 1");
        // The passer that keeps the ball close for 30 frames launches it to the character.
        Game.ballTrainingObject.transform.position = Host.Find("Passer").transform.position + new Vector3(-0.3f, -0.3f, 0);
        Run("wait 1.6");
        // The passer's launch gives the ball vertical speed 4; the armed pass and shot then give
        // fixed velocities.
        Assert.Equal(4f, Game.ballTrainingObject.GetComponent<Rigidbody>().velocity.y);
        Run("click TrainingPass", "contact TrainingCharacter");
        Assert.Equal(new Vector3(0, 3, 11), Game.ballTrainingObject.GetComponent<Rigidbody>().velocity);
        Run("click TrainingShot", "contact TrainingCharacter");
        Assert.Equal(new Vector3(0, 6, 10), Game.ballTrainingObject.GetComponent<Rigidbody>().velocity);
        Run("click PauseTraining");
        Assert.Equal(GameState.InTrainingPause, State);
        Assert.Equal(0f, Time.timeScale);
        Run("click PreviousGUI");
        Assert.Equal(GameState.InTraining, State);
        Assert.Equal(1f, Time.timeScale);

        Run("wait 2", "click TrainingMenu", "click StartTraining3");
        Assert.Equal(GameState.InTraining, State);
        // Drill 3 starts training with no level object of the A, B or C sets active.
        Assert.DoesNotContain(Game.trainingALevels, level => level.activeInHierarchy);
        Assert.DoesNotContain(Game.trainingBLevels, level => level.activeInHierarchy);
        Assert.DoesNotContain(Game.trainingCLevels, level => level.activeInHierarchy);

        StoreInventory.GiveItem("currency_main", 1200);
        PlayerPrefs.SetFloat("player-fadiga", 0.8f);
        // With 1200 coins and fatigue 0.8, Physio takes fatigue to 0.3 and leaves 200 coins, then
        // returns to the training menu.
        Run("click Physio");
        Assert.Equal(0.3f, Data.PlayerFadiga(), 3);
        Assert.Equal(200, Coins);
        Assert.Equal(GameState.TrainingMenu, State);
    }

    [Fact]
    public void TrainingIsRefusedUnderTwentyPercentEnergy()
    {
        NewCareer();
        // Energy 0.1 is under the 20% the refusal needs, so the drill never starts and energy
        // stays unchanged.
        PlayerPrefs.SetFloat("player-energy", 0.1f);
        Run("click TrainingMenu", "click StartTraining1");
        Assert.Equal("You don't have enough energy.", Text("NotificationWindowMessageLabel"));
        Assert.Equal(GameState.TrainingMenu, State);
        Assert.False(Shown("Training"));
        Assert.Equal(0.1f, Data.PlayerEnergy());
    }

    [Fact]
    public void TheStoreShowsProductsAndSellsForCoins()
    {
        NewCareer();
        foreach (char product in "ABCDEFGH")
        {
            Run("click Product" + product);
            Assert.Equal(StoreInfo.GetItemByItemId("product_" + char.ToLower(product)).Description, Text("StoreProductLabel"));
        }
        Run("click ShowMarketPurchase");
        // Output captures only this show command's text, so the sprite line cannot come from
        // earlier output.
        Assert.Contains("StoreProductSprite: sprite product_h", Output("show"));
        Run("wait 2", "click ProductC", "wait 2", "click StoreBuyProduct");
        // Product C raises speed to 100 and product A takes energy from 0.3 back to 1.
        Assert.Equal(100, Data.PlayerSpeed());
        // Products A to H are priced -3636 in GameStoreAssets: buying one adds coins.
        Assert.Equal(3636, Coins);
        Assert.Equal("Thank you! Your purchase was successful.", Text("NotificationWindowMessageLabel"));
        PlayerPrefs.SetFloat("player-energy", 0.3f);
        Run("click CloseNotification", "click ProductA", "wait 2", "click StoreBuyProduct");
        Assert.Equal(1f, Data.PlayerEnergy());
    }

    [Fact]
    public void AMarketPurchaseIsLeftUnpaid()
    {
        // None of the four market purchases pays, gives no_ads or shows a notification without
        // approval.
        Run("click ShowMarketPurchase", "click MarketPurchaseA", "click MarketPurchaseB", "click MarketPurchaseC", "click MarketPurchaseD");
        Assert.Equal(0, Coins);
        Assert.Equal(0, StoreInventory.GetItemBalance("no_ads"));
        Assert.False(Shown("PanelNotificationWindow"));
        // Only a purchase the test itself has the billing stand-in approve pays, and is thanked for.
        MarketBilling.ApproveNextPurchase();
        Run("wait 2", "click MarketPurchaseA", "wait 0.2");
        Assert.Equal(10000, Coins);
        Assert.Equal("Thank you! Your purchase was successful.", Text("NotificationWindowMessageLabel"));
        // The thanks pause the game, so the balance shows once they are closed.
        Run("click CloseNotification", "click CloseMarketPurchase", "wait 0.2");
        Assert.Equal("$ 10000", Text("CurrencyLabel"));
        Assert.False(Shown("PanelMarketStore"));
    }

    [Fact]
    public void StatsLanguageScreensAndNotifications()
    {
        NewCareer();
        PlayerPrefs.SetInt("player-trophy-4", 1);
        // 250 shoot points show level 2 with the slider half full; only trophy 4 is written, so
        // Show lists trophy4 and not trophy5.
        PlayerPrefs.SetInt("player-shoot", 250);
        Run("click PlayerStats");
        Assert.Equal(GameState.PlayerStats, State);
        Assert.Equal("Level 0 - Goals: 0", Text("PlayerStatsClassLabel"));
        Assert.Equal("2", Text("PlayerStatsShootLevelLabel"));
        Assert.Equal(0.5f, GUIManager.instance.PlayerStatsShootSlider.value, 3);
        string shown = host.Show();
        Assert.Contains("PlayerStatsTrophySprites4: sprite trophy4", shown);
        Assert.DoesNotContain("trophy5", shown);
        Run("click GameStats");
        Assert.Equal(GameState.GameStats, State);
        Run("click PreviousGUI");
        Assert.Equal(GameState.PlayerStats, State);
        // NextGUI and CloseLanguageSelection both return to the initial menu.
        Run("click LanguageSelection", "click NextGUI");
        Assert.Equal(GameState.InitialMenu, State);
        Run("wait 2", "click LanguageSelection", "click CloseLanguageSelection");
        Assert.Equal(GameState.InitialMenu, State);
        // A notification pauses time at 0 without changing the state; closing it restores 1.
        Run("call GUIManager.ShowNotificationMessage Hello");
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(GameState.InitialMenu, State);
        Run("click CloseNotification");
        Assert.False(Shown("PanelNotificationWindow"));
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void FootzapChatHasTwoRoundsOfAnswers()
    {
        NewCareer();
        FootzapManager.Dialog dialog = FootzapManager.instance.Dialogs()[0];
        Run("call GUIManager.ShowGUI Footzap", "call GUIManager.FootzapInit");
        Assert.Equal("Contact 0", Text("FootzapContatoLabel"));
        Assert.Equal(dialog.AnswerA3Key, Text("FootzapAnswerCOption"));
        float[] before = Data.GetAllRelations();
        // Once answer A is chosen the other buttons of the round are disabled, so the B click is
        // logged as refused and only A1's impact is added.
        Run("click FootzapAnswerA", "click FootzapAnswerB");
        Assert.Contains("ButtonFootzapAnswerB is disabled", log.ToString());
        Assert.Equal(dialog.AnswerA1Key, Text("FootzapAnswerALabel"));
        Near(Plus(before, dialog.RelationsA1Impact), Data.GetAllRelations());
        // After 2.1 seconds the second round shows, and answer C adds B3's impact on top of A1's.
        Run("wait 2.1");
        Assert.True(Shown("FootzapMessageB"));
        Assert.Equal(dialog.AnswerB3Key, Text("FootzapAnswerCOption"));
        Run("click FootzapAnswerC");
        Assert.Equal(dialog.AnswerB3Key, Text("FootzapAnswerBLabel"));
        Near(Plus(Plus(before, dialog.RelationsA1Impact), dialog.RelationsB3Impact), Data.GetAllRelations());
    }

    [Fact]
    public void TheEffectsSceneSpawnsTheFireWhereAClickHitsAndMovesTheFollower()
    {
        // A true second argument builds the effects scene; 450 320 is the click the effects tests
        // land on the box, 10 10 spawns nothing, so exactly one fire appears.
        host = new Host(log, true, true);
        Vector3 start = Host.Find("Follower").transform.position;
        Run("mouse 450 320", "mouse 10 10");
        Assert.Contains("ParticleA(Clone) (0.50, 0.20, 9.00)", Output("show"));
        Assert.Single(Engine.Objects, o => o.name == "ParticleA(Clone)");
        // The fire is still there at 11.8 seconds and gone by 12.1, and the follower has moved by
        // then.
        Run("wait 11.8");
        Assert.Contains("ParticleA(Clone)", Output("show"));
        Run("wait 0.3");
        Assert.DoesNotContain("ParticleA(Clone)", Output("show"));
        Assert.NotEqual(start, Host.Find("Follower").transform.position);
    }

    string Output(string line)
    {
        // The log keeps growing through the test, so its length is taken before the command and
        // only what comes after is returned.
        int from = log.ToString().Length;
        host.Run(line);
        return log.ToString().Substring(from);
    }
}
