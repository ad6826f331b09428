/*
 * Drives the game's screens as a Unity singleton. Each GameState owns an array of UIPlayTween
 * panels: ShowGUI plays them forward to show them, and HideGUI plays them backward to hide them.
 * ShowGUI first hides the panels of the current state, then shows the new ones, runs side effects
 * such as pausing, audio, joysticks and time scale, and finally records the change in gameState
 * and gameStatePreviously. Three overlay states (NotificationWindow, MarketStore, GoalCelebration)
 * skip both the hiding and the recording, so they appear on top of whatever screen is current. The
 * other methods fill labels and sliders from DataManager, NewsManager, MatchManager,
 * FootzapManager and the Soomla store inventory, usually before calling ShowGUI, and coroutines
 * add delays and animate sliders.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Soomla.Store;

public class GUIManager : MonoBehaviour {

    /// <summary>
    /// Set in Awake so other scripts can reach this manager as GUIManager.instance; if more than
    /// one copy exists, the last Awake to run wins.
    /// </summary>
    public static GUIManager instance;

    /// <summary>
    /// Each array holds the tweens for one GameState. ShowGUI plays every entry forward and HideGUI
    /// plays every entry backward, so an empty array makes that state show nothing.
    /// </summary>
    public UIPlayTween[] panelsInitialMenu;
    public UIPlayTween[] panelsCupOpening;
    public UIPlayTween[] panelsLeagueOpening;
    public UIPlayTween[] panelsWorldOpening;
    public UIPlayTween[] panelsAwardOpening;
    public UIPlayTween[] panelsDayOffOpening;
    public UIPlayTween[] panelsChampionships;
    public UIPlayTween[] panelsTrainingMenu;
    public UIPlayTween[] panelsInTraining;
    public UIPlayTween[] panelsInTrainingPause;
    public UIPlayTween[] panelsTrainingFeedback;
    public UIPlayTween[] panelsUniformSelection;
    public UIPlayTween[] panelsMatchOpening;
    public UIPlayTween[] panelsMatchPlay;
    public UIPlayTween[] panelsMatchHalfTime;
    public UIPlayTween[] panelsMatchPause;
    public UIPlayTween[] panelsMatchEnd;
    public UIPlayTween[] panelsInterview;
    public UIPlayTween[] panelsNewspapper;
    public UIPlayTween[] panelsRelations;
	public UIPlayTween[] panelsDayOffMenu;
	public UIPlayTween[] panelsDayOff;
    public UIPlayTween[] panelsFootagram;
    public UIPlayTween[] panelsFootzap;
    public UIPlayTween[] panelsFootinder;
    public UIPlayTween[] panelsPayments;
    public UIPlayTween[] panelsTeamContract;
    public UIPlayTween[] panelsSponsorContract;
    public UIPlayTween[] panelsNotificationWindow;
    public UIPlayTween[] panelsCustomCharacter;
    public UIPlayTween[] panelsTeamSelection;
    public UIPlayTween[] panelsLanguageSelection;
    public UIPlayTween[] panelsPlayerStats;
    public UIPlayTween[] panelsGameStats;
    public UIPlayTween[] panelsNewGameConfirmation;
    public UIPlayTween[] panelsMarketStore;
    public UIPlayTween[] panelsWatchGame;
    public UIPlayTween[] panelsGoalCelebration;

    /// <summary>
    /// These two single tweens are not tied to any GameState; they are shown and then hidden by
    /// one-second coroutines at the end of the file.
    /// </summary>
    public UIPlayTween panelsBackgroundForAds;
    public UIPlayTween panelsWaitNewspaper;

	/// <summary>
	/// Filled by PrintNewspapper with the three localized stories and the week/season header.
	/// </summary>
	public UILabel NewsALabel;
	public UILabel NewsBLabel;
	public UILabel NewsCLabel;
	public UILabel NewsHeader;

	public GameObject photoAPosition;
	public GameObject photoBPosition;
	public GameObject photoCPosition;

	/// <summary>
	/// Filled by UpdateChampionshipTables: the four headers all get the same league name, and the
	/// two news labels get stories chosen from the week and the league.
	/// </summary>
	public UILabel LeagueHeaderLabel;
	public UILabel LeagueHeaderStandingLabel;
	public UILabel LeagueHeaderCupLabel;
	public UILabel LeagueHeaderCalendarLabel;
	public UILabel LeagueNewsALabel;
	public UILabel LeagueNewsBLabel;
	public UISprite LeagueNewsASprite;
	public UISprite LeagueNewsBSprite;
	/// <summary>
	/// Row i of the standings uses LeagueStandingTeams[i] and LeagueStandingStats[i] for i from 0
	/// to 9. LeagueCalendar is written for indexes 0 to 89, so it needs at least 90 labels.
	/// </summary>
	public UILabel[] LeagueStandingTeams;
	public UILabel[] LeagueStandingStats;
	public UILabel[] LeagueCalendar;
	/// <summary>
	/// Every sprite or label in these arrays is tinted with one of the selected league's four
	/// colours, in the order A, B, C, D.
	/// </summary>
	public UISprite[] LeagueSpritesColorA;
	public UISprite[] LeagueSpritesColorB;
	public UISprite[] LeagueSpritesColorC;
	public UILabel[] LeagueLabelColorD;

	/// <summary>
	/// The cup bracket writes CupTeamsLabel[0..14] and CupResultsLabels[0..27], which is two score
	/// labels for each of the 14 cup matches.
	/// </summary>
	public UILabel[] CupTeamsLabel;
	public UILabel[] CupResultsLabels;

	public GameObject CupTablesObject;
	public GameObject LeagueCalendarObject;
    
    /// <summary>
    /// UpdateRelationship reads six entries from each array, and it colours and animates them in
    /// pairs by index.
    /// </summary>
    public UILabel[] RelationLabels;
    public UISlider[] RelationSliders;

    /// <summary>
    /// gameState is the full screen currently shown and gameStatePreviously is the screen before
    /// it; PreviouslyGUI goes back to that one. Overlay states are never written into either field.
    /// gameStateNext is only read, by NextGUI.
    /// </summary>
    public GameState gameState, gameStatePreviously, gameStateNext;

    /// <summary>
    /// Cached in Start from each manager's static instance; every method below uses these
    /// references rather than the statics, except one NewsManager.instance call.
    /// </summary>
    private NewsManager newsManager;
    private DataManager dataManager;
    private GameManager gameManager;
    private MatchManager matchManager;
    private AudioManager audioManager;

    /// <summary>
    /// During WatchGame, JoysticObject is moved off-screen to y = -1000 and then back to y = 0.
    /// JoysticObjectHome and JoysticObjectAway are switched by JoysticObjectActive.
    /// </summary>
    public GameObject JoysticObject;
    public GameObject JoysticObjectHome;
    public GameObject JoysticObjectAway;
    public GameObject JoysticObjectTraining;

    public UILabel MatchTimeLabel;
    public UILabel MatchHomeTeamLabel;
    public UILabel MatchAwayTeamLabel;
    public UILabel MatchScoreboardLabel;

    public UILabel TrainingTimeLabel;

    public UILabel NotificationWindowLabel;

    public UILabel FootagramUserNameLabel;
    public UILabel FootagramLikesLabel;
    public UITexture FootagramPicture;
    public UILabel FootagramMessageLabel;
    public Texture[] FootagramPhotos;

    public UILabel FootzapContatoLabel;
    public UISprite FootzapContatoPicture;
    public GameObject FootzapMessageA;
    public UILabel FootzapMessageALabel;
    public GameObject FootzapMessageB;
    public UILabel FootzapMessageBLabel;
    public GameObject FootzapAnswerA;
    public UILabel FootzapAnswerALabel;
    public GameObject FootzapAnswerB;
    public UILabel FootzapAnswerBLabel;
    public UILabel FootzapAnswerAOption;
    public UILabel FootzapAnswerBOption;
    public UILabel FootzapAnswerCOption;
    /// <summary>
    /// Stays 0 while the first Footzap reply is pending and becomes 1 after it; FootzapInit sets it
    /// back to 0, and FootzapReply uses it to pick which answer set to apply.
    /// </summary>
    public int FootzapAnswerID;

    public UILabel FootinderNameLabel;
    public UITexture FootinderPicture;

    public UILabel CurrencyLabel;
    public UISlider EnergySlider;
    public UISlider FadigaSlider;
    public string[] DayoffProductsIDs;

    public UILabel InterviewQuestionLabel;
    public UILabel InterviewAnswerALabel;
    public UILabel InterviewAnswerBLabel;
    public UILabel InterviewAnswerCLabel;

    public UILabel FootbankTeamSalaryLabel;
    public UILabel FootbankShirtSalesLabel;
    public UILabel FootbankBonusLabel;
    public UILabel FootbankTotalLabel;

    /// <summary>
    /// Each array needs six labels, in this order: score, shots, passes, corners, pass share, team
    /// name.
    /// </summary>
    public UILabel[] MatchStatsHomeLabel;
    public UILabel[] MatchStatsAwayLabel;

    public UILabel PlayerStatsNameLabel;
    public UILabel PlayerStatsClassLabel;
    public UILabel PlayerStatsTeamLabel;
    public UISlider PlayerStatsShootSlider;
    public UISlider PlayerStatsStaminaSlider;
    public UISlider PlayerStatsSpeedSlider;
    public UISlider PlayerStatsDefenseSlider;
    public UISlider PlayerStatsControlSlider;
    public UISlider PlayerStatsPassSlider;
    /// <summary>
    /// Trophy i is visible when the PlayerPrefs key "player-trophy-i" holds 1.
    /// </summary>
    public UISprite[] PlayerStatsTrophySprites;
    public UILabel PlayerStatsShootLevelLabel;
    public UILabel PlayerStatsStaminaLevelLabel;
    public UILabel PlayerStatsSpeedLevelLabel;
    public UILabel PlayerStatsDefenseLevelLabel;
    public UILabel PlayerStatsControlLevelLabel;
    public UILabel PlayerStatsPassLevelLabel;
    public string[] PlayerClassTitles;

    public UISlider TrainingResultShootSlider;
    public UISlider TrainingResultStaminaSlider;
    public UISlider TrainingResultSpeedSlider;
    public UISlider TrainingResultDefenseSlider;
    public UISlider TrainingResultControlSlider;
    public UISlider TrainingResultPassSlider;
    public UILabel TrainingResultShootLevelLabel;
    public UILabel TrainingResultStaminaLevelLabel;
    public UILabel TrainingResultSpeedLevelLabel;
    public UILabel TrainingResultDefenseLevelLabel;
    public UILabel TrainingResultControlLevelLabel;
    public UILabel TrainingResultPassLevelLabel;
    public UILabel TrainingResultShootTitleLabel;
    public UILabel TrainingResultStaminaTitleLabel;
    public UILabel TrainingResultSpeedTitleLabel;
    public UILabel TrainingResultDefenseTitleLabel;
    public UILabel TrainingResultControlTitleLabel;
    public UILabel TrainingResultPassTitleLabel;

    public UILabel TeamContractLabel;
    public UILabel TeamContractTeamNameLabel;
    public UILabel TeamContractLeagueNameLabel;

    public UILabel PlayerCustomizationName;

    public UILabel NotificationWindowMessageLabel;

    public UILabel MatchOpeningHomeTeamLabel;
    public UILabel MatchOpeningAwayTeamLabel;
    public UILabel MatchOpeningMatchInfoLabel;

    public UILabel UniformSelectionHomeTeamNameLabel;
    public UILabel UniformSelectionAwayTeamNameLabel;
    public UILabel UniformSelectionMatchInfoLabel;

	/// <summary>
	/// Its collider is switched off in Start when no saved game exists, so the continue button
	/// cannot be clicked.
	/// </summary>
	public Collider ContinueButtonObject;

    public UILabel StoreProductLabel;
    public UILabel StoreProductLPrice;
    public UISprite StoreProductSprite;
    /// <summary>
    /// Written by ProductShowDetail and read by StoreProductBuyItem, so a buy always acts on the
    /// product shown most recently.
    /// </summary>
    private string currentProductID;

    /// <summary>
    /// Assigning instance in Awake makes it available to any other script's Start.
    /// </summary>
    void Awake()
    {
        instance = this;
    }

    // Use this for initialization
    void Start()
    {
        // These lookups require each manager's instance field to be set already, which is why this
        // runs in Start rather than Awake.
        newsManager = NewsManager.instance;
        dataManager = DataManager.instance;
        gameManager = GameManager.instance;
        matchManager = MatchManager.instance;
        audioManager = AudioManager.instance;

        // Goes through the normal ShowGUI path, so HideGUI first runs on whatever value gameState
        // holds at startup.
        ShowGUI(GameState.InitialMenu);

        // Starts the relation sliders moving from their scene values toward the saved relation
        // values.
        UpdateRelationship();
		
		// A SavedGame value of 0 means nothing can be continued; NewGame also writes 0 here.
		if(dataManager.SavedGame() == 0)
		{
			ContinueButtonObject.enabled = false;
		}

        // Preselects the first store product so the store labels are filled before the store
        // opens. This also sends that product's "buy_" analytics event.
        ProductShowDetail("product_a");
    }

    /// <summary>
    /// Switches the screen to state. Showing the state that is already current hides its panels,
    /// plays them again, and sets gameStatePreviously to that same state.
    /// </summary>
    public void ShowGUI(GameState state)
    {
        // Overlays leave the current screen's panels in place so they draw on top of it; every
        // other state first hides the panels of gameState.
        if (state != GameState.NotificationWindow && state != GameState.MarketStore && state != GameState.GoalCelebration)
        {
            HideGUI(gameState);
        }

        switch (state)
        {
            case GameState.InitialMenu:
                foreach (UIPlayTween panel in panelsInitialMenu)
                {
                    panel.Play(true);
                }
                break;
            case GameState.CupOpening:
                foreach (UIPlayTween panel in panelsCupOpening)
                {
                    panel.Play(true);
                }
                break;
            case GameState.LeagueOpening:
                foreach (UIPlayTween panel in panelsLeagueOpening)
                {
                    panel.Play(true);
                }
                break;
            case GameState.WorldOpening:
                foreach (UIPlayTween panel in panelsWorldOpening)
                {
                    panel.Play(true);
                }
                break;
            case GameState.AwardOpening:
                foreach (UIPlayTween panel in panelsAwardOpening)
                {
                    panel.Play(true);
                }
                break;
            case GameState.DayOffOpening:
                foreach (UIPlayTween panel in panelsDayOffOpening)
                {
                    panel.Play(true);
                }
                break;
            case GameState.Championships:
                foreach (UIPlayTween panel in panelsChampionships)
                {
                    panel.Play(true);
                }
                break;
            case GameState.TrainingMenu:
                foreach (UIPlayTween panel in panelsTrainingMenu)
                {
                    panel.Play(true);
                }
                break;
            case GameState.TrainingFeedback:
                foreach (UIPlayTween panel in panelsTrainingFeedback)
                {
                    panel.Play(true);
                }
                break;
            case GameState.InTraining:
                foreach (UIPlayTween panel in panelsInTraining)
                {
                    panel.Play(true);
                }
                // Training runs without the theme song; hiding TrainingFeedback later turns it
                // back on.
                audioManager.ThemeSongActive(false);
                break;
            case GameState.InTrainingPause:
                foreach (UIPlayTween panel in panelsInTrainingPause)
                {
                    panel.Play(true);
                }
                // Both pause screens call PauseGame, and their HideGUI cases call UnpauseGame, so
                // leaving a pause screen by any route resumes play.
                gameManager.PauseGame();
                break;
            case GameState.UniformSelection:
                foreach (UIPlayTween panel in panelsUniformSelection)
                {
                    panel.Play(true);
                }
                break;
            case GameState.MatchOpening:
                foreach (UIPlayTween panel in panelsMatchOpening)
                {
                    panel.Play(true);
                }
                // The match opening starts the game manager's opening sequence and replaces the
                // theme song with the crowd loop; showing Newspapper stops the crowd loop again.
                gameManager.StartMatchOpening();
                audioManager.ThemeSongActive(false);
                audioManager.TorcidaLoopAudioSourceActive(true);
                break;
            case GameState.MatchPlay:
                foreach (UIPlayTween panel in panelsMatchPlay)
                {
                    panel.Play(true);
                }
                // Enables only the joystick for the side the player's team is on; hiding MatchPlay
                // disables both.
                JoysticObjectActive(true);
                break;
            case GameState.MatchHalfTime:
                foreach (UIPlayTween panel in panelsMatchHalfTime)
                {
                    panel.Play(true);
                }
                gameManager.StartMatchHalfTime();
                break;
            case GameState.MatchPause:
                foreach (UIPlayTween panel in panelsMatchPause)
                {
                    panel.Play(true);
                }
                gameManager.PauseGame();
                break;
            case GameState.MatchEnd:
                foreach (UIPlayTween panel in panelsMatchEnd)
                {
                    panel.Play(true);
                }
                gameManager.StartMatchHalfTime();
                break;
            case GameState.Interview:
                foreach (UIPlayTween panel in panelsInterview)
                {
                    panel.Play(true);
                }
                break;
            case GameState.Newspapper:
                foreach (UIPlayTween panel in panelsNewspapper)
                {
                    panel.Play(true);
                }
                audioManager.TorcidaLoopAudioSourceActive(false);
                break;
            case GameState.Relations:
                foreach (UIPlayTween panel in panelsRelations)
                {
                    panel.Play(true);
                }
                break;
            case GameState.DayOffMenu:
                foreach (UIPlayTween panel in panelsDayOffMenu)
                {
                    panel.Play(true);
                }
                break;
            case GameState.DayOff:
                foreach (UIPlayTween panel in panelsDayOff)
                {
                    panel.Play(true);
                }
                break;
            case GameState.Footzap:
                foreach (UIPlayTween panel in panelsFootzap)
                {
                    panel.Play(true);
                }
                break;
            case GameState.Footagram:
                foreach (UIPlayTween panel in panelsFootagram)
                {
                    panel.Play(true);
                }
                break;
            case GameState.Footinder:
                foreach (UIPlayTween panel in panelsFootinder)
                {
                    panel.Play(true);
                }
                break;
            case GameState.Payments:
                foreach (UIPlayTween panel in panelsPayments)
                {
                    panel.Play(true);
                }
                break;
            case GameState.TeamContract:
                foreach (UIPlayTween panel in panelsTeamContract)
                {
                    panel.Play(true);
                }
                break;
            case GameState.SponsorContract:
                foreach (UIPlayTween panel in panelsSponsorContract)
                {
                    panel.Play(true);
                }
                break;
            case GameState.NotificationWindow:
                foreach (UIPlayTween panel in panelsNotificationWindow)
                {
                    panel.Play(true);
                }
                // The notification overlay pauses the game even though it does not replace the
                // current screen; its HideGUI case unpauses.
                gameManager.PauseGame();
                break;
            case GameState.CustomCharacter:
                foreach (UIPlayTween panel in panelsCustomCharacter)
                {
                    panel.Play(true);
                }
                break;
            case GameState.TeamSelection:
                foreach (UIPlayTween panel in panelsTeamSelection)
                {
                    panel.Play(true);
                }
                break;
            case GameState.LanguageSelection:
                foreach (UIPlayTween panel in panelsLanguageSelection)
                {
                    panel.Play(true);
                }
                break;
            case GameState.PlayerStats:
                foreach (UIPlayTween panel in panelsPlayerStats)
                {
                    panel.Play(true);
                }
                break;
            case GameState.GameStats:
                foreach (UIPlayTween panel in panelsGameStats)
                {
                    panel.Play(true);
                }
                break;
            case GameState.NewGameConfirmation:
                foreach (UIPlayTween panel in panelsNewGameConfirmation)
                {
                    panel.Play(true);
                }
                break;
            case GameState.MarketStore:
                foreach (UIPlayTween panel in panelsMarketStore)
                {
                    panel.Play(true);
                }
                break;
            case GameState.WatchGame:
                foreach (UIPlayTween panel in panelsWatchGame)
                {
                    panel.Play(true);
                }
                // Watching a match moves the joystick off-screen and runs time at four times
                // normal speed; hiding WatchGame restores y = 0 and a time scale of 1.
                JoysticObject.transform.position = new Vector3(JoysticObject.transform.position.x, -1000, JoysticObject.transform.position.z);
                Time.timeScale = 4;
                break;
            case GameState.GoalCelebration:
                foreach (UIPlayTween panel in panelsGoalCelebration)
                {
                    panel.Play(true);
                }
                // The goal overlay removes itself after two seconds without changing gameState.
                StartCoroutine(GoalCelebrationdisable());
                break;
        }

        // Only full screens are recorded. Example: going from TrainingMenu to PlayerStats sets
        // gameStatePreviously to TrainingMenu and gameState to PlayerStats, while a notification
        // shown after that leaves both fields unchanged.
        if (state != GameState.NotificationWindow && state != GameState.MarketStore && state != GameState.GoalCelebration)
        {
            gameStatePreviously = gameState;
            gameState = state;
        }

    }

    /// <summary>
    /// Plays the state's panels backward. Some cases also undo what ShowGUI started or run their
    /// own exit step: they restore audio, unpause, end uniform selection or reset the joystick and
    /// time scale.
    /// </summary>
    public void HideGUI(GameState state)
    {
        switch (state)
        {
            case GameState.InitialMenu:
                foreach (UIPlayTween panel in panelsInitialMenu)
                {
                    panel.Play(false);
                }
                break;
            case GameState.CupOpening:
                foreach (UIPlayTween panel in panelsCupOpening)
                {
                    panel.Play(false);
                }
                // Leaving any of the cup, league, world or award opening screens turns the theme
                // song back on.
                audioManager.ThemeSongActive(true);
                break;
            case GameState.LeagueOpening:
                foreach (UIPlayTween panel in panelsLeagueOpening)
                {
                    panel.Play(false);
                }
                audioManager.ThemeSongActive(true);
                break;
            case GameState.WorldOpening:
                foreach (UIPlayTween panel in panelsWorldOpening)
                {
                    panel.Play(false);
                }
                audioManager.ThemeSongActive(true);
                break;
            case GameState.AwardOpening:
                foreach (UIPlayTween panel in panelsAwardOpening)
                {
                    panel.Play(false);
                }
                audioManager.ThemeSongActive(true);
                break;
            case GameState.DayOffOpening:
                foreach (UIPlayTween panel in panelsDayOffOpening)
                {
                    panel.Play(false);
                }
                // Leaving the day-off opening starts the day-off song, which only the Payments
                // case turns off again.
                audioManager.DayoffSongActive(true);
                break;
            case GameState.Championships:
                foreach (UIPlayTween panel in panelsChampionships)
                {
                    panel.Play(false);
                }
                break;
            case GameState.TrainingMenu:
                foreach (UIPlayTween panel in panelsTrainingMenu)
                {
                    panel.Play(false);
                }
                break;
            case GameState.TrainingFeedback:
                foreach (UIPlayTween panel in panelsTrainingFeedback)
                {
                    panel.Play(false);
                }
                audioManager.ThemeSongActive(true);
                break;
            case GameState.InTraining:
                foreach (UIPlayTween panel in panelsInTraining)
                {
                    panel.Play(false);
                }
                break;
            case GameState.InTrainingPause:
                foreach (UIPlayTween panel in panelsInTrainingPause)
                {
                    panel.Play(false);
                }
                gameManager.UnpauseGame();
                break;
            case GameState.UniformSelection:
                foreach (UIPlayTween panel in panelsUniformSelection)
                {
                    panel.Play(false);
                }
                // Leaving the uniform screen by any route ends uniform selection in the game
                // manager.
                gameManager.EndSelectUniform();
                break;
            case GameState.MatchOpening:
                foreach (UIPlayTween panel in panelsMatchOpening)
                {
                    panel.Play(false);
                }
                break;
            case GameState.MatchPlay:
                foreach (UIPlayTween panel in panelsMatchPlay)
                {
                    panel.Play(false);
                }
                JoysticObjectActive(false);
                break;
            case GameState.MatchHalfTime:
                foreach (UIPlayTween panel in panelsMatchHalfTime)
                {
                    panel.Play(false);
                }
                break;
            case GameState.MatchPause:
                foreach (UIPlayTween panel in panelsMatchPause)
                {
                    panel.Play(false);
                }
                gameManager.UnpauseGame();
                break;
            case GameState.MatchEnd:
                foreach (UIPlayTween panel in panelsMatchEnd)
                {
                    panel.Play(false);
                }
                break;
            case GameState.Interview:
                foreach (UIPlayTween panel in panelsInterview)
                {
                    panel.Play(false);
                }
                break;
            case GameState.Newspapper:
                foreach (UIPlayTween panel in panelsNewspapper)
                {
                    panel.Play(false);
                }
                break;
            case GameState.Relations:
                foreach (UIPlayTween panel in panelsRelations)
                {
                    panel.Play(false);
                }
                break;
            case GameState.DayOffMenu:
                foreach (UIPlayTween panel in panelsDayOffMenu)
                {
                    panel.Play(false);
                }
                break;
            case GameState.DayOff:
                foreach (UIPlayTween panel in panelsDayOff)
                {
                    panel.Play(false);
                }
                break;
            case GameState.Footzap:
                foreach (UIPlayTween panel in panelsFootzap)
                {
                    panel.Play(false);
                }
                break;
            case GameState.Footagram:
                foreach (UIPlayTween panel in panelsFootagram)
                {
                    panel.Play(false);
                }
                break;
            case GameState.Footinder:
                foreach (UIPlayTween panel in panelsFootinder)
                {
                    panel.Play(false);
                }
                break;
            case GameState.Payments:
                foreach (UIPlayTween panel in panelsPayments)
                {
                    panel.Play(false);
                }
                audioManager.DayoffSongActive(false);
                break;
            case GameState.TeamContract:
                foreach (UIPlayTween panel in panelsTeamContract)
                {
                    panel.Play(false);
                }
                break;
            case GameState.SponsorContract:
                foreach (UIPlayTween panel in panelsSponsorContract)
                {
                    panel.Play(false);
                }
                break;
            case GameState.NotificationWindow:
                foreach (UIPlayTween panel in panelsNotificationWindow)
                {
                    panel.Play(false);
                }
                gameManager.UnpauseGame();
                // gameState still names the screen under the overlay. If that screen is WatchGame,
                // the four-times speed is applied again after unpausing.
                if (gameState == GameState.WatchGame)
                {
                    Time.timeScale = 4;
                }
                break;
            case GameState.CustomCharacter:
                foreach (UIPlayTween panel in panelsCustomCharacter)
                {
                    panel.Play(false);
                }
                break;
            case GameState.TeamSelection:
                foreach (UIPlayTween panel in panelsTeamSelection)
                {
                    panel.Play(false);
                }
                break;
            case GameState.LanguageSelection:
                foreach (UIPlayTween panel in panelsLanguageSelection)
                {
                    panel.Play(false);
                }
                break;
            case GameState.PlayerStats:
                foreach (UIPlayTween panel in panelsPlayerStats)
                {
                    panel.Play(false);
                }
                break;
            case GameState.GameStats:
                foreach (UIPlayTween panel in panelsGameStats)
                {
                    panel.Play(false);
                }
                break;
            case GameState.NewGameConfirmation:
                foreach (UIPlayTween panel in panelsNewGameConfirmation)
                {
                    panel.Play(false);
                }
                break;
            case GameState.MarketStore:
                foreach (UIPlayTween panel in panelsMarketStore)
                {
                    panel.Play(false);
                }
                break;
            case GameState.WatchGame:
                foreach (UIPlayTween panel in panelsWatchGame)
                {
                    panel.Play(false);
                }
                JoysticObject.transform.position = new Vector3(JoysticObject.transform.position.x, 0, JoysticObject.transform.position.z);
                Time.timeScale = 1;
                break;
            case GameState.GoalCelebration:
                foreach (UIPlayTween panel in panelsGoalCelebration)
                {
                    panel.Play(false);
                }
                break;
        }
    }

    /// <summary>
    /// Hides the goal overlay two seconds after it appears; it is started from ShowGUI.
    /// </summary>
    public IEnumerator GoalCelebrationdisable()
    {
        yield return new WaitForSeconds(2.0f);
        HideGUI(GameState.GoalCelebration);
    }

    /// <summary>
    /// Waits waitTime seconds and then shows newGameState; the hiding of the current screen happens
    /// inside ShowGUI.
    /// </summary>
    public IEnumerator HideGUITimer(GameState newGameState, float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        ShowGUI(newGameState);
    }

    /// <summary>
    /// Because ShowGUI overwrites gameStatePreviously with the screen being left, calling this
    /// twice switches back and forth between the same two screens.
    /// </summary>
    public void PreviouslyGUI()
    {
        ShowGUI(gameStatePreviously);
    }

    /// <summary>
    /// Shows the state held in gameStateNext through the same hide-and-record steps as any other
    /// ShowGUI call.
    /// </summary>
    public void NextGUI()
    {
        ShowGUI(gameStateNext);		
    }

    /// <summary>
    /// Each tag array needs at least five entries. GetNewsID turns the five tags into an index into
    /// NewsList, and that entry's key is localized before its custom fields are filled for the
    /// current league.
    /// </summary>
    public void PrintNewspapper(string[] NewsATags, string[] NewsBTags, string[] NewsCTags)
    {
        int NewsAID = newsManager.GetNewsID(NewsATags[0], NewsATags[1], NewsATags[2], NewsATags[3], NewsATags[4]);
        int NewsBID = newsManager.GetNewsID(NewsBTags[0], NewsBTags[1], NewsBTags[2], NewsBTags[3], NewsBTags[4]);
        int NewsCID = newsManager.GetNewsID(NewsCTags[0], NewsCTags[1], NewsCTags[2], NewsCTags[3], NewsCTags[4]);

        List<NewsManager.News> thisNewsList = newsManager.NewsList();
		NewsALabel.text = newsManager.CustomFieldsReplace(Localization.Get(thisNewsList[NewsAID].NewsKey), gameManager.currentLeagueID);
		NewsBLabel.text = newsManager.CustomFieldsReplace(Localization.Get(thisNewsList[NewsBID].NewsKey), gameManager.currentLeagueID);
		NewsCLabel.text = newsManager.CustomFieldsReplace(Localization.Get(thisNewsList[NewsCID].NewsKey), gameManager.currentLeagueID);
		// The header is a fixed template, and CustomFieldsReplace fills in its week and season
		// fields.
		NewsHeader.text = newsManager.CustomFieldsReplace("WEEK weeknumber - SEASON seasonnumber", gameManager.currentLeagueID);

		// Deactivates every news photo after the text is printed.
		foreach(GameObject photo in newsManager.newsPhotos)
		{
        photo.SetActive(false);
        }
    }

	/// <summary>
	/// Fills the championship screen for leagueID. IDs 0 to 9 are domestic leagues, whose ten teams
	/// sit at indexes 10*leagueID to 10*leagueID+9 of the full Teams(99) list. ID 10 uses
	/// WorldTeams instead. The method writes headers, two news stories, standings, a 90-match
	/// calendar and league colours; for domestic leagues it also writes the cup bracket. Last, it
	/// shows or hides the cup tables and moves the calendar to match.
	/// </summary>
	public void UpdateChampionshipTables(int leagueID)
	{
		List<DataManager.League> listLeagues = dataManager.Leagues();
		List<DataManager.Team> listTeams = dataManager.Teams(99);
        List<DataManager.Team> listWorldTeams = dataManager.WorldTeams();
		List<DataManager.Rank> listRanks = dataManager.Ranks(leagueID);
		List<DataManager.Match> listMatches = dataManager.Matches(leagueID);
		List<DataManager.CupMatch> listCupMatches = dataManager.CupMatches(leagueID);
		List<DataManager.LastStanding> listLastStandings = dataManager.LastStandings(leagueID);
		List<NewsManager.WeekSubject> listWeekSubjects = newsManager.WeekSubjects();
		List<DataManager.Team> listTeamsByLeague = dataManager.Teams(leagueID);

        LeagueHeaderLabel.text = listLeagues[leagueID].LeagueName;
        LeagueHeaderStandingLabel.text = listLeagues[leagueID].LeagueName;
        LeagueHeaderCupLabel.text = listLeagues[leagueID].LeagueName;
        LeagueHeaderCalendarLabel.text = listLeagues[leagueID].LeagueName;

        // Five "none" tags are the default; any position that the chosen rule does not fill keeps
        // "none".
        string[] tempNewsATag = { "none", "none", "none", "none", "none" };
        string[] tempNewsBTag = { "none", "none", "none", "none", "none" };

        // The world league's stories depend on the week: weeks below 3 get preseason stories,
        // weeks below 42 get leader and stats stories, and later weeks get the two final-slot
        // stories.
        if (dataManager.Week() < 3 && leagueID == 10)
        {
            tempNewsATag = new string[] { "world", "preseason", string.Empty, string.Empty, string.Empty};
            tempNewsBTag = new string[] { "world", "preseason", string.Empty, string.Empty, string.Empty };
        }
        else if (dataManager.Week() < 42 && leagueID == 10)
        {
            tempNewsATag = new string[] { "world", "leader", string.Empty, string.Empty, string.Empty };
            tempNewsBTag = new string[] { "world", "stats", string.Empty, string.Empty, string.Empty };
        }
        else if (leagueID == 10)
        {
            tempNewsATag = new string[] { "world", "final", "slota", string.Empty, string.Empty };
            tempNewsBTag = new string[] { "world", "final", "slotb", string.Empty, string.Empty };
        }
        else
        {
            // A domestic league copies as many tags as the current week's subject provides,
            // indexing WeekSubjects by Week() directly; any positions past that length keep
            // "none".
            for (int b = 0; b < listWeekSubjects[dataManager.Week()].NewsATag.Length; b++)
            {
                tempNewsATag[b] = listWeekSubjects[dataManager.Week()].NewsATag[b];
            }
            for (int c = 0; c < listWeekSubjects[dataManager.Week()].NewsBTag.Length; c++)
            {
                tempNewsBTag[c] = listWeekSubjects[dataManager.Week()].NewsBTag[c];
            }
        }

        // Both stories are looked up in the same NewsList and filled with the displayed league's
        // fields, not the player's league.
        int IDA = newsManager.GetNewsID(tempNewsATag[0], tempNewsATag[1], tempNewsATag[2], tempNewsATag[3], tempNewsATag[4]);
        int IDB = newsManager.GetNewsID(tempNewsBTag[0], tempNewsBTag[1], tempNewsBTag[2], tempNewsBTag[3], tempNewsBTag[4]);
        List<NewsManager.News> tempListA = NewsManager.instance.NewsList();
        LeagueNewsALabel.text = newsManager.CustomFieldsReplace(Localization.Get(tempListA[IDA].NewsKey), leagueID);
        LeagueNewsBLabel.text = newsManager.CustomFieldsReplace(Localization.Get(tempListA[IDB].NewsKey), leagueID);

    if (leagueID == 10)
    {
			// For each rank row, the ten world teams are scanned for a matching TeamID. A row with
			// no match keeps its previous text. Example: rank 0 gives "1 - " followed by the team
			// name.
			for(int i = 0; i < 10; i++)
			{
			for(int j = 0; j < 10; j++)
				{
				if(listWorldTeams[j].TeamID == listRanks[i].TeamID)
					{
						LeagueStandingTeams[i].text = (i+1).ToString() + " - " + listWorldTeams[j].TeamName;
					}

        }
				// Each figure gets a leading zero when it is 9 or less, and the figures are joined
				// by three spaces. Example: 3 played, 2 won, 0 drawn, 1 lost, 5 for, 4 against, 6
				// points gives "03   02   00   01   05   04   06".
				LeagueStandingStats[i].text =
					(listRanks[i].MatchesPlayed <= 9 ? "0" : string.Empty) + listRanks[i].MatchesPlayed.ToString() + "   " +
					(listRanks[i].Win <= 9 ? "0" : string.Empty) + listRanks[i].Win.ToString() + "   " +
					(listRanks[i].Draw <= 9 ? "0" : string.Empty) + listRanks[i].Draw.ToString() + "   " +
					(listRanks[i].Loss <= 9 ? "0" : string.Empty) + listRanks[i].Loss.ToString() + "   " +
					(listRanks[i].GoalPro <= 9 ? "0" : string.Empty) + listRanks[i].GoalPro.ToString() + "   " +
					(listRanks[i].GoalCon <= 9 ? "0" : string.Empty) + listRanks[i].GoalCon.ToString() + "   " +
					(listRanks[i].Points <= 9 ? "0" : string.Empty) + listRanks[i].Points.ToString();
			}

			// Matches(leagueID) must hold at least 90 entries. Each entry's team IDs are resolved
			// to names among the ten world teams, and an ID that is not found leaves that name
			// empty.
			for(int i = 0; i < 90; i++)
			{
				string stringTeamA = string.Empty;
				string stringTeamB = string.Empty;

				for(int j = 0; j < 10; j++)
				{
					if(listWorldTeams[j].TeamID == listMatches[i].HomeTeamID)
					{
						stringTeamA = listWorldTeams[j].TeamName;
					}
					if(listWorldTeams[j].TeamID == listMatches[i].AwayTeamID)
					{
						stringTeamB = listWorldTeams[j].TeamName;
					}
				}
				// An unplayed match shows blank scores. Example: round 3 unplayed gives "(3) A ( )
				// X ( ) B", and once it is played 2-1 it gives "(3) A 2 X 1 B".
				if(listMatches[i].Played == 0)
				{
					LeagueCalendar[i].text = "(" + listMatches[i].Round.ToString() + ") " + stringTeamA + " ( ) X ( ) " + stringTeamB; 
				}
				else
				{
					LeagueCalendar[i].text = "(" + listMatches[i].Round.ToString() + ") " + stringTeamA + " " + listMatches[i].ScoreHome.ToString() + " X " + listMatches[i].ScoreAway.ToString() + " " + stringTeamB; 
				}
			}

		}
        else
    {
			// Same layout as the world branch, but the team block is offset by league. Example:
			// league 2 scans indexes 20 to 29 of the full team list.
			for(int i = 0; i < 10; i++)
			{
			for(int j = 0; j < 10; j++)
				{
				if(listTeams[j+(10*leagueID)].TeamID == listRanks[i].TeamID)
					{
						LeagueStandingTeams[i].text = (i+1).ToString() + " - " + listTeams[j+(10*leagueID)].TeamName;
					}

				}
				LeagueStandingStats[i].text =
					(listRanks[i].MatchesPlayed <= 9 ? "0" : string.Empty) + listRanks[i].MatchesPlayed.ToString() + "   " +
					(listRanks[i].Win <= 9 ? "0" : string.Empty) + listRanks[i].Win.ToString() + "   " +
					(listRanks[i].Draw <= 9 ? "0" : string.Empty) + listRanks[i].Draw.ToString() + "   " +
					(listRanks[i].Loss <= 9 ? "0" : string.Empty) + listRanks[i].Loss.ToString() + "   " +
					(listRanks[i].GoalPro <= 9 ? "0" : string.Empty) + listRanks[i].GoalPro.ToString() + "   " +
					(listRanks[i].GoalCon <= 9 ? "0" : string.Empty) + listRanks[i].GoalCon.ToString() + "   " +
					(listRanks[i].Points <= 9 ? "0" : string.Empty) + listRanks[i].Points.ToString();
			}

			for(int i = 0; i < 90; i++)
			{
				string stringTeamA = string.Empty;
				string stringTeamB = string.Empty;

				for(int j = 0; j < 10; j++)
				{
					if(listTeams[j+(10*leagueID)].TeamID == listMatches[i].HomeTeamID)
					{
						stringTeamA = listTeams[j+(10*leagueID)].TeamName;
					}
					if(listTeams[j+(10*leagueID)].TeamID == listMatches[i].AwayTeamID)
					{
						stringTeamB = listTeams[j+(10*leagueID)].TeamName;
					}
				}
				if(listMatches[i].Played == 0)
				{
					LeagueCalendar[i].text = "(" + listMatches[i].Round.ToString() + ") " + stringTeamA + " ( ) X ( ) " + stringTeamB; 
				}
				else
				{
					LeagueCalendar[i].text = "(" + listMatches[i].Round.ToString() + ") " + stringTeamA + " " + listMatches[i].ScoreHome.ToString() + " X " + listMatches[i].ScoreAway.ToString() + " " + stringTeamB; 
				}
			}

		}


		// Every colour array is tinted, whatever the league, including the world league.
		for(int i = 0; i < LeagueSpritesColorA.Length; i++)
		{
			LeagueSpritesColorA[i].color = listLeagues[leagueID].LeagueColor1;
		}
		for(int i = 0; i < LeagueSpritesColorB.Length; i++)
		{
			LeagueSpritesColorB[i].color = listLeagues[leagueID].LeagueColor2;
		}
		for(int i = 0; i < LeagueSpritesColorC.Length; i++)
		{
			LeagueSpritesColorC[i].color = listLeagues[leagueID].LeagueColor3;
		}
		for(int i = 0; i < LeagueLabelColorD.Length; i++)
		{
			LeagueLabelColorD[i].color = listLeagues[leagueID].LeagueColor4;
		}

		// Only domestic leagues have a cup bracket.
		if(leagueID < 10)
		{
			// Reads the 14 cup matches from PlayerPrefs keys built as "Cup" + league + match +
			// field. Example: league 3, match 12 uses "Cup312Played", "Cup312ScoreHome" and
			// "Cup312ScoreAway". Unplayed matches show "-" in both score labels.
			for(int i = 0; i < 14; i++)
			{
				if(PlayerPrefs.GetInt("Cup" + leagueID.ToString() + i.ToString() + "Played") == 1)
				{
					CupResultsLabels[2*i].text = PlayerPrefs.GetInt("Cup" + leagueID.ToString() + i.ToString() + "ScoreHome").ToString();
					CupResultsLabels[2*i+1].text = PlayerPrefs.GetInt("Cup" + leagueID.ToString() + i.ToString() + "ScoreAway").ToString();
				}
				else
				{
					CupResultsLabels[2*i].text = "-";
					CupResultsLabels[2*i+1].text = "-";
				}
			}

			// The first eight bracket slots are the teams at positions 0 to 7 of this league's
			// last-standing block. The standing's TeamID is used as an index into the full team
			// list. Substring(0, 5) needs every such name to have at least five characters.
			CupTeamsLabel[0].text = listTeams[listLastStandings[0+(10*leagueID)].TeamID].TeamName.Substring(0, 5);
			CupTeamsLabel[1].text = listTeams[listLastStandings[1+(10*leagueID)].TeamID].TeamName.Substring(0, 5);
			CupTeamsLabel[2].text = listTeams[listLastStandings[2+(10*leagueID)].TeamID].TeamName.Substring(0, 5);
			CupTeamsLabel[3].text = listTeams[listLastStandings[3+(10*leagueID)].TeamID].TeamName.Substring(0, 5);
			CupTeamsLabel[4].text = listTeams[listLastStandings[4+(10*leagueID)].TeamID].TeamName.Substring(0, 5);
			CupTeamsLabel[5].text = listTeams[listLastStandings[5+(10*leagueID)].TeamID].TeamName.Substring(0, 5);
			CupTeamsLabel[6].text = listTeams[listLastStandings[6+(10*leagueID)].TeamID].TeamName.Substring(0, 5);
			CupTeamsLabel[7].text = listTeams[listLastStandings[7+(10*leagueID)].TeamID].TeamName.Substring(0, 5);

			// Slots 8 to 11 are filled from cup matches 4, 7, 5 and 6 in that order. Each shows
			// the first five letters of the team from GetWinnerTeamID once that match has Played
			// == 1, and "-" until then.
			CupTeamsLabel[8].text = (listCupMatches[4].Played == 1) ? listTeams[dataManager.GetWinnerTeamID(leagueID, 0, 4)].TeamName.Substring(0, 5) : "-";
			CupTeamsLabel[9].text = (listCupMatches[7].Played == 1) ? listTeams[dataManager.GetWinnerTeamID(leagueID, 3, 7)].TeamName.Substring(0, 5) : "-";
			CupTeamsLabel[10].text = (listCupMatches[5].Played == 1) ? listTeams[dataManager.GetWinnerTeamID(leagueID, 1, 5)].TeamName.Substring(0, 5) : "-";
			CupTeamsLabel[11].text = (listCupMatches[6].Played == 1) ? listTeams[dataManager.GetWinnerTeamID(leagueID, 2, 6)].TeamName.Substring(0, 5) : "-";

			// Slots 12 and 13 depend on cup matches 10 and 11, and slot 14 on match 13. Slot 14
			// shows the full team name rather than five letters.
			CupTeamsLabel[12].text = (listCupMatches[10].Played == 1) ? listTeams[dataManager.GetWinnerTeamID(leagueID, 8, 10)].TeamName.Substring(0, 5) : "-";
			CupTeamsLabel[13].text = (listCupMatches[11].Played == 1) ? listTeams[dataManager.GetWinnerTeamID(leagueID, 9, 11)].TeamName.Substring(0, 5) : "-";

			CupTeamsLabel[14].text = (listCupMatches[13].Played == 1) ? listTeams[dataManager.GetWinnerTeamID(leagueID, 12, 13)].TeamName: "-";
		}

		// The world league has no cup tables, so the calendar is moved up to y = -564; domestic
		// leagues show the cup tables and place the calendar at y = -889.
		if(leagueID == 10)
        {
			CupTablesObject.SetActive(false);
            LeagueCalendarObject.transform.localPosition = new Vector3(0, -564, 0);
        }
        else
        {
			CupTablesObject.SetActive(true);
            LeagueCalendarObject.transform.localPosition = new Vector3(0, -889, 0);
        }
	}

    /// <summary>
    /// For each of six relations, the label colour shows the change about to animate. Red means the
    /// saved value is below the slider or equals 0. Green means it is above the slider or equals 1.
    /// White means no change. Example: saved 0.6 with the slider at 0.5 gives green. One slider
    /// coroutine is then started per relation.
    /// </summary>
    public void UpdateRelationship()
    {
        for (int i = 0; i < 6; i++)
        {
            // The zero test comes first, so a relation of exactly 0 is red even when the slider
            // already shows 0.
            if (dataManager.GetAllRelations()[i] - RelationSliders[i].value < 0 || dataManager.GetAllRelations()[i] == 0)
            {
                RelationLabels[i].color = Color.red;
            }
            else if (dataManager.GetAllRelations()[i] - RelationSliders[i].value > 0 || dataManager.GetAllRelations()[i] == 1)
            {
                RelationLabels[i].color = Color.green;
            }
            else
            {
                RelationLabels[i].color = Color.white;
            }

            StartCoroutine(UpdateRelationSlider(i));
        }
    }

    /// <summary>
    /// Moves one slider 0.01 toward its saved value every 0.05 seconds, starting a new coroutine
    /// for each step. Once it is within 0.01 it snaps to the exact value. Example: going from 0.50
    /// to 0.60 takes about ten steps, or roughly half a second.
    /// </summary>
    public IEnumerator UpdateRelationSlider(int arrayKey)
    {
        if (dataManager.GetAllRelations()[arrayKey] - RelationSliders[arrayKey].value > 0)
        {
            RelationSliders[arrayKey].value = RelationSliders[arrayKey].value + 0.01f;
        }
        else
        {
            RelationSliders[arrayKey].value = RelationSliders[arrayKey].value - 0.01f;
        }

        yield return new WaitForSeconds(0.05f);

        // The distance is measured after the step, and this test decides between starting another
        // step and snapping to the value.
        if (Mathf.Abs(RelationSliders[arrayKey].value - dataManager.GetAllRelations()[arrayKey]) > 0.01f)
        {
            StartCoroutine(UpdateRelationSlider(arrayKey));
        }
        else
        {
            RelationSliders[arrayKey].value = dataManager.GetAllRelations()[arrayKey];
        }
    }

    /// <summary>
    /// Resets all career data, marks that no saved game exists, and opens character customization
    /// with the starting energy and salary. The nested loop seeds last standings for ten leagues:
    /// league i gets team indexes 10*i to 10*i+7 at positions 0 to 7. Example: league 2 position 3
    /// is team 23. The cup bracket in UpdateChampionshipTables reads this layout.
    /// </summary>
    public void NewGame()
    {
		for(int i = 0; i < 10; i++)
		{
			for(int j = 0; j < 8; j++)
			{
				dataManager.AddLastStanding(i, (j+(10*i)), j);
			}
		}
		dataManager.ResetChampion();
		dataManager.ResetCupChampion();
		dataManager.ResetDay();
		dataManager.ResetMatches();
		dataManager.ResetCupMatches();
		dataManager.ResetPlayerDefense();
		dataManager.ResetPlayerExperience();
		dataManager.ResetPlayerShoot();
		dataManager.ResetPlayerSpeed();
		dataManager.ResetPlayerStamina();
		dataManager.ResetPlayerControl();
		dataManager.ResetPlayerPass();
		dataManager.ResetSeason();
		dataManager.ResetWeek();
		dataManager.ResetWinner();
		dataManager.ResetAllRelations();
		dataManager.ResetPlayerFadiga();
		dataManager.ResetPlayerSalary();
		dataManager.ResetPlayerGoals();
		// Start reads this value to disable the continue button on the next launch.
		dataManager.SetSavedGame(0);
		dataManager.AddPlayerEnergy(1.0f);
        ShowGUI(GameState.CustomCharacter);
        gameManager.CustomCharacterObject.SetActive(true);        
        // Assumes the main camera has an Animator with a "SelectUniform" trigger.
        Camera.main.gameObject.GetComponent<Animator>().SetTrigger("SelectUniform");
		dataManager.AddPlayerSalary(250);
		// Started by name, so StopCoroutine("CurrencyBalanceUpdate") can stop it.
		StartCoroutine("CurrencyBalanceUpdate");
		google.service.game.FirebaseAnalytic.Instance().logEvent("new_game", "{\"success\":\"true\"}");
	}

    /// <summary>
    /// Resumes a career: it refreshes the currency, fatigue and energy displays, applies any
    /// pending energy bonus and updates the relations. Day 0 is a competition day: it shows the
    /// opening screen for the current week's competition, then Championships after three seconds,
    /// and checks for a match. Any other day shows the day-off opening and then the day-off menu
    /// after two seconds.
    /// </summary>
    public void ContinueGame()
    {
		List<DataManager.CompetitionCalendar> listCompetitionCalendar = dataManager.CompetitionsCalendar();
		StartCoroutine("CurrencyBalanceUpdate");
		StartCoroutine("FadigaSliderUpdate");
		StartCoroutine("EnergySliderUpdate");

		// The "energy-to-add" flag grants 0.5 energy once and is cleared at once so it is not
		// granted again. The slider coroutine is started again so it moves toward the new value.
		if(PlayerPrefs.GetInt("energy-to-add") == 1)
		{
			dataManager.AddPlayerEnergy(0.5f);
			PlayerPrefs.SetInt("energy-to-add", 0);
			StartCoroutine("EnergySliderUpdate");
		}

		UpdateRelationship();

		Debug.Log("Career: Day: " + dataManager.Day());
        if (dataManager.Day() == 0)
        {
			// The calendar is indexed by Week() - 1, so Week must be at least 1 here. A
			// competition string other than the four tested shows no opening screen but still runs
			// CheckForMatches.
			if(listCompetitionCalendar[dataManager.Week() -1].Competition == "cup")
			{
				ShowGUI(GameState.CupOpening);
				StartCoroutine(HideGUITimer(GameState.Championships, 3.0f));
				// The table is filled one second in, while the three-second opening is still
				// showing, so Championships already has its data when it appears.
				StartCoroutine(UpdateTableLagCorrection(dataManager.PlayerLeagueID()));
			}
			else if(listCompetitionCalendar[dataManager.Week() -1].Competition == "league")
			{
				ShowGUI(GameState.LeagueOpening);
				StartCoroutine(HideGUITimer(GameState.Championships, 3.0f));
				StartCoroutine(UpdateTableLagCorrection(dataManager.PlayerLeagueID()));
			}
			else if(listCompetitionCalendar[dataManager.Week() -1].Competition == "world")
			{
				ShowGUI(GameState.WorldOpening);
				StartCoroutine(HideGUITimer(GameState.Championships, 3.0f));
				// World weeks always show league 10, not the player's league.
				StartCoroutine(UpdateTableLagCorrection(10));
			}
			else if(listCompetitionCalendar[dataManager.Week() -1].Competition == "end")
			{
				ShowGUI(GameState.AwardOpening);
				StartCoroutine(HideGUITimer(GameState.Championships, 3.0f));
				StartCoroutine(UpdateTableLagCorrection(dataManager.PlayerLeagueID()));
			}
			StartCoroutine(CheckForMatches());
		}
        else
        {
			ShowGUI(GameState.DayOffOpening);           
            StartCoroutine(HideGUITimer(GameState.DayOffMenu, 2.0f));
        }

		Camera.main.gameObject.GetComponent<Animator>().SetTrigger("CameraFlyA");
        gameManager.SetStadiumColor(true);
	}

    /// <summary>
    /// Waits one second and then fills the championship tables for leagueID.
    /// </summary>
    public IEnumerator UpdateTableLagCorrection(int leagueID)
    {
        yield return new WaitForSeconds(1.0f);        
        UpdateChampionshipTables(leagueID);
    }

	/// <summary>
	/// Waits two seconds and then loads the next match. If the player's team has no opponent before
	/// week 43, it shows a notification instead of leaving the player waiting for a match.
	/// </summary>
	public IEnumerator CheckForMatches()
	{		
		yield return new WaitForSeconds(2.0f);        
		gameManager.LoadNextMatchData();
		if(gameManager.currentAwayTeam == DataManager.NoTeam && dataManager.Week() < 43)
		{
			ShowNotificationMessage("Your team is not participating in this competition.\n\nTake the opportunity to train hard!");
		}
	}

    /// <summary>
    /// Formats a count of seconds as minutes and seconds. The minutes field is not capped, so 6000
    /// gives "100:00".
    /// </summary>
    public void SetMatchTimeLabel(int intSeconds)
    {
        string minutes = string.Empty;
        string seconds = string.Empty;

        // The minutes are cut to int; the seconds come out whole, so ToString shows no decimals.
        // Example: 125 gives "02:05".
        minutes = (int)(intSeconds / 60.0f) < 10 ? "0" + ((int)(intSeconds / 60.0f)).ToString() : ((int)(intSeconds / 60.0f)).ToString();
        seconds = (intSeconds - (int)(intSeconds / 60.0f) * 60.0f < 10 ? "0" : string.Empty) + (intSeconds - (int)(intSeconds / 60.0f) * 60.0f).ToString();

        MatchTimeLabel.text = minutes + ":" + seconds;
        if(intSeconds == 0)
        {
            MatchTimeLabel.text = "00:00";
        }
    }

    /// <summary>
    /// Formats training time up to two minutes by subtracting a fixed 60 or 120. Inputs of 180 or
    /// more keep the minutes at "02" and push the seconds past 59: for example, 185 gives "02:65".
    /// </summary>
    public void SetTrainingTimeLabel(int intSeconds)
    {
        string minutes = string.Empty;
        string seconds = string.Empty;

        if (intSeconds > 119)
        {
            minutes = "02";
            // From 120 the seconds are counted from 120. Example: 125 gives "02:05".
            seconds = (intSeconds - 120 < 10 ? "0" : string.Empty) + (intSeconds - 120).ToString();
        }
        else if (intSeconds > 59)
        {
            minutes = "01";
            // From 60 to 119 the seconds are counted from 60. Example: 75 gives "01:15".
            seconds = (intSeconds - 60 < 10 ? "0" : string.Empty) + (intSeconds - 60).ToString();
        }
        else if (intSeconds > 0)
        {
            minutes = "00";
            seconds = (intSeconds < 10 ? "0" : string.Empty) + intSeconds.ToString();            
        }

        TrainingTimeLabel.text = minutes + ":" + seconds;
        // At 0 no branch sets the strings, so this line is what shows "00:00". A negative input
        // also sets neither string and leaves ":".
        if (intSeconds == 0)
        {
            TrainingTimeLabel.text = "00:00";
        }
    }

    /// <summary>
    /// Runs at the whistle. It always shows the wait-newspaper panel. During extra time it starts
    /// another period and does nothing more. Otherwise it stops the match, resets the camera,
    /// applies relation changes for the player's result, logs the result to analytics and shows the
    /// newspaper after half a second.
    /// </summary>
    public void EndGame()
    {
        enablePanelsWaitNewspaper();

        if(matchManager.isExtraTime)
        {
            matchManager.StartPeriod();
        }
        else
        {
            gameManager.isMatchPlaying = false;
            gameManager.ResetCameraParentPosition();

            // The eight-entry array is replaced in every branch. Index 3 gets -1 whatever the
            // result, a win adds 0.10 to indexes 1, 2, 4 and 5, and a loss subtracts 0.05 from
            // them.
            float[] relationsImpact = new float[8];

            if (matchManager.characterGoalsPro > matchManager.characterGoalsCon)
            {
                relationsImpact = new float[] { 0, 0.10f, 0.10f, -1, 0.10f, 0.10f, 0, 0 };
                dataManager.AddAllRelations(relationsImpact);
                google.service.game.FirebaseAnalytic.Instance().logEvent("player_win", "{\"success\":\"true\"}");
            }
            else if (matchManager.characterGoalsPro < matchManager.characterGoalsCon)
            {
                relationsImpact = new float[] { 0, -0.05f, -0.05f, -1, -0.05f, -0.05f, 0, 0 };
                dataManager.AddAllRelations(relationsImpact);
                google.service.game.FirebaseAnalytic.Instance().logEvent("player_lose", "{\"success\":\"true\"}");
            }
            else
            {
                relationsImpact = new float[] { 0, 0, 0, -1, 0, 0, 0, 0 };
                dataManager.AddAllRelations(relationsImpact);
                google.service.game.FirebaseAnalytic.Instance().logEvent("player_draw", "{\"success\":\"true\"}");
            }

            StartCoroutine(DelayShowNewspaper());
        }
        
    }

    /// <summary>
    /// The half-second delay falls inside the one second the wait-newspaper panel stays up.
    /// </summary>
    public IEnumerator DelayShowNewspaper()
    {
        yield return new WaitForSeconds(0.5f);
        ShowNewsPaper();          
    }

    /// <summary>
    /// Builds three five-tag sets for the newspaper. Story A is the match result from the home
    /// side's view plus this week's competition name. Story B is the player's team result and
    /// whether it played at home. Story C is the player's own performance. It then prints the
    /// stories and shows the newspaper screen.
    /// </summary>
    public void ShowNewsPaper()
    {
        List<DataManager.CompetitionCalendar> listCompetitionCalendar = dataManager.CompetitionsCalendar();

        string scoreline = string.Empty;
        // Uses Week() - 1 like ContinueGame, so the competition name is the same one that chose
        // this week's opening screen.
        string matchInfo = listCompetitionCalendar[dataManager.Week() - 1].Competition;

        if (matchManager.homeScore > matchManager.awayScore)
        {
            scoreline = "home";
        }
        else if (matchManager.homeScore < matchManager.awayScore)
        {
            scoreline = "away";
        }
        else
        {
            scoreline = "draw";
        }

        string[] newsATags = new string[] { "matchA", "result", scoreline, matchInfo, "x" };

        string teamresult = string.Empty;
        if (matchManager.characterGoalsPro > matchManager.characterGoalsCon)
        {
            teamresult = "win";
        }
        else if (matchManager.characterGoalsPro < matchManager.characterGoalsCon)
        {
            teamresult = "loss";
        }
        else
        {
            teamresult = "draw";
        }

        string teamfield = string.Empty;
        // Any case where the player's team is not the current home team counts as away.
        if (gameManager.currentHomeTeam == dataManager.PlayerTeamID())
        {
            teamfield = "home";
        }
        else
        {
            teamfield = "away";
        }

        string[] newsBTags = new string[] { "team", teamresult, teamfield, "x", "x" };

        string playerresult = string.Empty;
        // Exactly three goals gives "hat trick" and more than three gives "goleador". One or two
        // goals gives "gol". No goals with the team not losing gives "ajudou", and otherwise
        // "apagada". Example: 0 goals in a 1-1 draw gives "ajudou".
        if (matchManager.characterGoals == 3)
        {
            playerresult = "hat trick";
        }
        else if (matchManager.characterGoals > 3)
        {
            playerresult = "goleador";
        }
        else if (matchManager.characterGoals > 0)
        {
            playerresult = "gol";
        }
        else if (matchManager.characterGoalsPro >= matchManager.characterGoalsCon)
        {
            playerresult = "ajudou";
        }
        else
        {
            playerresult = "apagada";
        }

        string[] newsCTags = new string[] { "match", "player", playerresult, "x", "x" };

        PrintNewspapper(newsATags, newsBTags, newsCTags);
        ShowGUI(GameState.Newspapper);
    }

    /// <summary>
    /// On day 1 the game moves on through the ads path, showing an interstitial only when the
    /// player owns no "no_ads" item. On other days it opens Payments and refreshes the balance.
    /// </summary>
    public void RelationsAdvance()
    {
		if(dataManager.Day() == 1)
		{
			if(StoreInventory.GetItemBalance("no_ads") == 0)
			{
            StartCoroutine(AdsManager.instance.ShowInterstitial());
			}
            StartCoroutine(gameManager.AdvanceFromAds());
        }
		else
		{
			ShowGUI(GameState.Payments);
            StartCoroutine(CurrencyBalanceUpdate());
		}        
    }

    /// <summary>
    /// Goes to the relations screen and starts the slider animation toward the values after any
    /// Footagram changes.
    /// </summary>
    public void FootagramAdvance()
    {
        ShowGUI(GameState.Relations);
        UpdateRelationship();
    }

    /// <summary>
    /// With false both joysticks are turned off. With true only the player's side is enabled: the
    /// away stick when the player's team is the away team, and the home stick in every other case.
    /// </summary>
    public void JoysticObjectActive(bool active)
    {
        if (!active)
        {
            JoysticObjectAway.SetActive(active);
            JoysticObjectHome.SetActive(active);
        }
        else
        {
            if (gameManager.currentAwayTeam == dataManager.PlayerTeamID())
            {
                JoysticObjectAway.SetActive(active);
                JoysticObjectHome.SetActive(!active);
            }
            else
            {
                JoysticObjectHome.SetActive(active);
                JoysticObjectAway.SetActive(!active);
            }
        }
    }

    public void SetNotificationWindowLabel(string value)
    {
        NotificationWindowLabel.text = value;
    }

	/// <summary>
	/// Resets the Footzap chat using only the first dialog in the list. It shows the contact and
	/// the first message, hides the second message and both reply bubbles, loads the first answer
	/// set, and re-enables the three answer buttons through their parent colliders.
	/// </summary>
	public void FootzapInit()
    {
        List<FootzapManager.Dialog> thisDialogsList = FootzapManager.instance.Dialogs();

        // ContactID indexes both ContactName and ContactPictures, so the two must line up.
        FootzapContatoLabel.text = FootzapManager.instance.ContactName[thisDialogsList[0].ContactID];
        FootzapContatoPicture.spriteName = FootzapManager.instance.ContactPictures[thisDialogsList[0].ContactID].spriteName;

        FootzapMessageA.SetActive(true);
        FootzapMessageALabel.text = thisDialogsList[0].MessageAKey;
        FootzapMessageB.SetActive(false);
        FootzapAnswerA.SetActive(false);
        FootzapAnswerB.SetActive(false);
        FootzapMessageBLabel.text = thisDialogsList[0].MessageBKey;
        FootzapAnswerAOption.text = thisDialogsList[0].AnswerA1Key;
        FootzapAnswerBOption.text = thisDialogsList[0].AnswerA2Key;
        FootzapAnswerCOption.text = thisDialogsList[0].AnswerA3Key;
        FootzapAnswerID = 0;
        FootzapAnswerAOption.transform.parent.gameObject.GetComponent<Collider>().enabled = true;
        FootzapAnswerBOption.transform.parent.gameObject.GetComponent<Collider>().enabled = true;
        FootzapAnswerCOption.transform.parent.gameObject.GetComponent<Collider>().enabled = true;
    }

	/// <summary>
	/// Handles a two-round chat. Round one (FootzapAnswerID 0) shows the chosen reply, applies its
	/// relation impact, waits two seconds, then reveals the second message and loads the second
	/// answer set. Round two shows the reply, applies its impact and leaves the buttons disabled
	/// until FootzapInit runs. An option outside 0 to 2 changes no text or relations but still
	/// advances.
	/// </summary>
	public IEnumerator FootzapReply(int answerOption)
    {
        List<FootzapManager.Dialog> thisDialogsList = FootzapManager.instance.Dialogs();

        if (FootzapAnswerID == 0)
        {
            if (answerOption == 0)
            {
                FootzapAnswerALabel.text = thisDialogsList[0].AnswerA1Key;
                dataManager.AddAllRelations(thisDialogsList[0].RelationsA1Impact);
            }
            else if (answerOption == 1)
            {
                FootzapAnswerALabel.text = thisDialogsList[0].AnswerA2Key;
                dataManager.AddAllRelations(thisDialogsList[0].RelationsA2Impact);
            }
            else if (answerOption == 2)
            {
                FootzapAnswerALabel.text = thisDialogsList[0].AnswerA3Key;
                dataManager.AddAllRelations(thisDialogsList[0].RelationsA3Impact);
            }

            // Disabling the buttons before the two-second wait stops a second tap from starting
            // another reply while this one is still running.
            FootzapAnswerAOption.transform.parent.gameObject.GetComponent<Collider>().enabled = false;
            FootzapAnswerBOption.transform.parent.gameObject.GetComponent<Collider>().enabled = false;
            FootzapAnswerCOption.transform.parent.gameObject.GetComponent<Collider>().enabled = false;
            FootzapAnswerA.SetActive(true);
            yield return new WaitForSeconds(2.0f);
            FootzapMessageB.SetActive(true);
            FootzapAnswerAOption.text = thisDialogsList[0].AnswerB1Key;
            FootzapAnswerBOption.text = thisDialogsList[0].AnswerB2Key;
            FootzapAnswerCOption.text = thisDialogsList[0].AnswerB3Key;
            FootzapAnswerAOption.transform.parent.gameObject.GetComponent<Collider>().enabled = true;
            FootzapAnswerBOption.transform.parent.gameObject.GetComponent<Collider>().enabled = true;
            FootzapAnswerCOption.transform.parent.gameObject.GetComponent<Collider>().enabled = true;
            // Advancing only after the wait means a round-two tap cannot be accepted before the
            // second answer set is on screen.
            FootzapAnswerID += 1;
        }
        else
        {
            if (answerOption == 0)
            {
                FootzapAnswerBLabel.text = thisDialogsList[0].AnswerB1Key;
                dataManager.AddAllRelations(thisDialogsList[0].RelationsB1Impact);
            }
            else if (answerOption == 1)
            {
                FootzapAnswerBLabel.text = thisDialogsList[0].AnswerB2Key;
                dataManager.AddAllRelations(thisDialogsList[0].RelationsB2Impact);
            }
            else if (answerOption == 2)
            {
                FootzapAnswerBLabel.text = thisDialogsList[0].AnswerB3Key;
                dataManager.AddAllRelations(thisDialogsList[0].RelationsB3Impact);
            }
            FootzapAnswerB.SetActive(true);
            FootzapAnswerAOption.transform.parent.gameObject.GetComponent<Collider>().enabled = false;
            FootzapAnswerBOption.transform.parent.gameObject.GetComponent<Collider>().enabled = false;
            FootzapAnswerCOption.transform.parent.gameObject.GetComponent<Collider>().enabled = false;
        }
    }

    /// <summary>
    /// Each 0.1 seconds the slider moves 10% of the remaining gap, and it stops once within 0.01.
    /// Example: going from 0 to 1 takes about 44 steps, or roughly 4.4 seconds. It is restarted by
    /// name each step, so a StopCoroutine by name can end it.
    /// </summary>
    public IEnumerator EnergySliderUpdate()
    {
        if (Mathf.Abs(dataManager.PlayerEnergy() - EnergySlider.value) > 0.01f)
        {
			EnergySlider.value = Mathf.Lerp(EnergySlider.value, dataManager.PlayerEnergy(), 0.1f);            
            yield return new WaitForSeconds(0.1f);
            StartCoroutine("EnergySliderUpdate");
        }
    }

	/// <summary>
	/// Animates the fatigue slider the same way EnergySliderUpdate animates energy: 10% of the gap
	/// every 0.1 seconds until within 0.01.
	/// </summary>
	public IEnumerator FadigaSliderUpdate()
	{
		if (Mathf.Abs(dataManager.PlayerFadiga() - FadigaSlider.value) > 0.01f)
		{
			FadigaSlider.value = Mathf.Lerp(FadigaSlider.value, dataManager.PlayerFadiga(), 0.1f);            
			yield return new WaitForSeconds(0.1f);
			StartCoroutine("FadigaSliderUpdate");
		}
	}

    /// <summary>
    /// Waits a tenth of a second before reading the "currency_main" balance from the store
    /// inventory and showing it after "$ ".
    /// </summary>
    public IEnumerator CurrencyBalanceUpdate()
    {
        yield return new WaitForSeconds(0.1f);
        CurrencyLabel.text = "$ " + StoreInventory.GetItemBalance("currency_main").ToString();
    }

    /// <summary>
    /// Each amount is printed as "$ " + value + ",00". Example: 1200 gives "$ 1200,00".
    /// </summary>
    public void FootbankLabelUpdate(int teamSalary, int shirtSales, int bonus, int total)
    {
        FootbankTeamSalaryLabel.text = "$ " + teamSalary + ",00";
        FootbankShirtSalesLabel.text = "$ " + shirtSales + ",00";
        FootbankBonusLabel.text = "$ " + bonus + ",00";
        FootbankTotalLabel.text = "$ " + total + ",00";
    }

    /// <summary>
    /// Shows the match stats for both sides. The pass share adds 8 passes per side before dividing,
    /// so a match with no passes shows 50% each. Example: 10 home passes and 6 away passes give a
    /// total of 32, so home shows 18/32 = 56% and away shows 14/32 = 44%.
    /// </summary>
    public void MatchStatsUpdate()
    {
        float tempTotalPasses = matchManager.homePasses + matchManager.awayPasses + 16;
		float tempHomePassRate = Mathf.RoundToInt((matchManager.homePasses +8) / tempTotalPasses * 100);
        float tempAwayPassRate = Mathf.RoundToInt((matchManager.awayPasses +8) / tempTotalPasses * 100);

		MatchStatsHomeLabel[0].text = matchManager.homeScore.ToString();
		MatchStatsHomeLabel[1].text = matchManager.homeShoots.ToString();
		MatchStatsHomeLabel[2].text = matchManager.homePasses.ToString();   
		MatchStatsHomeLabel[3].text = matchManager.homeCorner.ToString();
        MatchStatsHomeLabel[4].text = tempHomePassRate.ToString() + "%";
        // The current team IDs are used as indexes into the full team list.
        MatchStatsHomeLabel[5].text = dataManager.Teams(99)[gameManager.currentHomeTeam].TeamName;

		MatchStatsAwayLabel[0].text = matchManager.awayScore.ToString();
		MatchStatsAwayLabel[1].text = matchManager.awayShoots.ToString();
		MatchStatsAwayLabel[2].text = matchManager.awayPasses.ToString();   
		MatchStatsAwayLabel[3].text = matchManager.awayCorner.ToString();
        MatchStatsAwayLabel[4].text = tempAwayPassRate.ToString() + "%";
        MatchStatsAwayLabel[5].text = dataManager.Teams(99)[gameManager.currentAwayTeam].TeamName;
    }

    /// <summary>
    /// Fills the player-stats screen and then shows it. Each skill is stored as points with 100 per
    /// level, so the level label shows the whole hundreds and the slider shows the remainder.
    /// Example: 345 shoot points show level 3 with the slider at 0.45.
    /// </summary>
    public void PlayerStatsUpdate()
    {
        PlayerStatsNameLabel.text = dataManager.GetPlayerName();
        PlayerStatsClassLabel.text = "Level " + dataManager.PlayerExperience().ToString() + " - Goals: " + dataManager.PlayerGoals().ToString();
        PlayerStatsTeamLabel.text = dataManager.Teams(99)[dataManager.PlayerTeamID()].TeamName + " (" + dataManager.Leagues()[dataManager.PlayerLeagueID()].LeagueName + ")";
        PlayerStatsShootSlider.value = dataManager.PlayerShoot() / 100.0f - Mathf.FloorToInt(dataManager.PlayerShoot() / 100.0f);
        PlayerStatsStaminaSlider.value = dataManager.PlayerStamina() / 100.0f - Mathf.FloorToInt(dataManager.PlayerStamina() / 100.0f);
        PlayerStatsSpeedSlider.value = dataManager.PlayerSpeed() / 100.0f - Mathf.FloorToInt(dataManager.PlayerSpeed() / 100.0f);
        PlayerStatsDefenseSlider.value = dataManager.PlayerDefense() / 100.0f - Mathf.FloorToInt(dataManager.PlayerDefense() / 100.0f);
        PlayerStatsControlSlider.value = dataManager.PlayerControl() / 100.0f - Mathf.FloorToInt(dataManager.PlayerControl() / 100.0f);
        PlayerStatsPassSlider.value = dataManager.PlayerPass() / 100.0f - Mathf.FloorToInt(dataManager.PlayerPass() / 100.0f);
        PlayerStatsShootLevelLabel.text = Mathf.FloorToInt(dataManager.PlayerShoot() / 100.0f).ToString();
        PlayerStatsStaminaLevelLabel.text = Mathf.FloorToInt(dataManager.PlayerStamina() / 100.0f).ToString();
        PlayerStatsSpeedLevelLabel.text = Mathf.FloorToInt(dataManager.PlayerSpeed() / 100.0f).ToString();
        PlayerStatsDefenseLevelLabel.text = Mathf.FloorToInt(dataManager.PlayerDefense() / 100.0f).ToString();
        PlayerStatsControlLevelLabel.text = Mathf.FloorToInt(dataManager.PlayerControl() / 100.0f).ToString();
        PlayerStatsPassLevelLabel.text = Mathf.FloorToInt(dataManager.PlayerPass() / 100.0f).ToString();

        for (int i = 0; i < PlayerStatsTrophySprites.Length; i++)
        {
            if (PlayerPrefs.GetInt("player-trophy-" + i.ToString()) == 1)
            {
                PlayerStatsTrophySprites[i].enabled = true;
            }
            else
            {
                PlayerStatsTrophySprites[i].enabled = false;
            }
        }

        ShowGUI(GameState.PlayerStats);
	}

    /// <summary>
    /// Opens the training menu, sets the stadium colour and starts the camera fly-in.
    /// </summary>
    public void TrainingMenuUpdate()
    {
        ShowGUI(GameState.TrainingMenu);
        gameManager.SetStadiumColor(true);
        Camera.main.gameObject.GetComponent<Animator>().SetTrigger("CameraFlyA");        
    }

    /// <summary>
    /// Splits each skill into level and slider the same way as PlayerStatsUpdate. valuesAdded needs
    /// six entries in the order shoot, stamina, speed, defense, control, pass, and each is shown as
    /// a "+N%" gain in the title.
    /// </summary>
    public void TrainingResultUpdate(int[] valuesAdded)
    {
        TrainingResultShootSlider.value = dataManager.PlayerShoot() / 100.0f - Mathf.FloorToInt(dataManager.PlayerShoot() / 100.0f);
        TrainingResultStaminaSlider.value = dataManager.PlayerStamina() / 100.0f - Mathf.FloorToInt(dataManager.PlayerStamina() / 100.0f);
        TrainingResultSpeedSlider.value = dataManager.PlayerSpeed() / 100.0f - Mathf.FloorToInt(dataManager.PlayerSpeed() / 100.0f);
        TrainingResultDefenseSlider.value = dataManager.PlayerDefense() / 100.0f - Mathf.FloorToInt(dataManager.PlayerDefense() / 100.0f);
        TrainingResultControlSlider.value = dataManager.PlayerControl() / 100.0f - Mathf.FloorToInt(dataManager.PlayerControl() / 100.0f);
        TrainingResultPassSlider.value = dataManager.PlayerPass() / 100.0f - Mathf.FloorToInt(dataManager.PlayerPass() / 100.0f);

        TrainingResultShootLevelLabel.text = Mathf.FloorToInt(dataManager.PlayerShoot() / 100.0f).ToString();
        TrainingResultStaminaLevelLabel.text = Mathf.FloorToInt(dataManager.PlayerStamina() / 100.0f).ToString();
        TrainingResultSpeedLevelLabel.text = Mathf.FloorToInt(dataManager.PlayerSpeed() / 100.0f).ToString();
        TrainingResultDefenseLevelLabel.text = Mathf.FloorToInt(dataManager.PlayerDefense() / 100.0f).ToString();
        TrainingResultControlLevelLabel.text = Mathf.FloorToInt(dataManager.PlayerControl() / 100.0f).ToString();
        TrainingResultPassLevelLabel.text = Mathf.FloorToInt(dataManager.PlayerPass() / 100.0f).ToString();

        TrainingResultShootTitleLabel.text = "Shoot (+" + valuesAdded[0].ToString() + "%)";
        TrainingResultStaminaTitleLabel.text = "Stamina (+" + valuesAdded[1].ToString() + "%)";
        TrainingResultSpeedTitleLabel.text = "Speed (+" + valuesAdded[2].ToString() + "%)";
        TrainingResultDefenseTitleLabel.text = "Defense (+" + valuesAdded[3].ToString() + "%)";
        TrainingResultControlTitleLabel.text = "Control (+" + valuesAdded[4].ToString() + "%)";
        TrainingResultPassTitleLabel.text = "Pass (+" + valuesAdded[5].ToString() + "%)";
    }

    /// <summary>
    /// Writes the contract offer as a multi-line label with a fixed one-season term, plus the team
    /// and league names.
    /// </summary>
    public void ContractCustomization(string teamName, string leagueName, int salary, int goalBonus, int winBonus, int defenseBonus, int leagueBonus, int cupBonus, int worldBonus)
    {
        TeamContractLabel.text = 
            "Salário: " + salary + "/semana" + "\n" +
            "Bônus por Gol: " + goalBonus + "/gol" + "\n" +
            "Bônus por Vitória: " + winBonus + "/vitória" + "\n" + 
            "Título Liga: " + leagueBonus + "\n" +
            "Título Copa: " + cupBonus + "\n" +
            "Título Mundial: " + worldBonus + "\n" +
            "Tempo de Contrato: 1 Temporada";
        TeamContractTeamNameLabel.text = teamName;
        TeamContractLeagueNameLabel.text = leagueName;
    }

    /// <summary>
    /// The message is set before ShowGUI, and as an overlay the window pauses the game without
    /// replacing the current screen.
    /// </summary>
    public void ShowNotificationMessage(string newMessage)
    {
        NotificationWindowMessageLabel.text = newMessage;
        ShowGUI(GameState.NotificationWindow);
    }

    /// <summary>
    /// The scoreboard uses the first three characters of each name, so both names need at least
    /// three characters.
    /// </summary>
    public void MatchOpeningSetLabels(string homeTeamName, string awayTeamName, string matchInfo)
    {
        MatchOpeningHomeTeamLabel.text = homeTeamName;
        MatchOpeningAwayTeamLabel.text = awayTeamName;
        MatchOpeningMatchInfoLabel.text = matchInfo;

        MatchHomeTeamLabel.text = homeTeamName.Substring(0, 3);
        MatchAwayTeamLabel.text = awayTeamName.Substring(0, 3);
    }

    public void UpdateMatchScoreboard()
    {
        MatchScoreboardLabel.text = matchManager.homeScore.ToString() + "-" + matchManager.awayScore.ToString();
    }

    /// <summary>
    /// Shows a store product and remembers it for StoreProductBuyItem. The item must be a
    /// VirtualGood bought with a virtual item; otherwise the casts throw. Its id also serves as the
    /// sprite name. An analytics event "buy_" + productID is logged each time a product is
    /// displayed.
    /// </summary>
    public void ProductShowDetail(string productID)
    {        
        currentProductID = productID;

        StoreProductLabel.text = StoreInfo.GetItemByItemId(productID).Description;
        VirtualGood tempVirtualGood = (VirtualGood)StoreInfo.GetItemByItemId(productID);
        PurchaseWithVirtualItem tempPurchase = (PurchaseWithVirtualItem)tempVirtualGood.PurchaseType;
        StoreProductLPrice.text = "$ " + tempPurchase.Amount;
        StoreProductSprite.spriteName = productID;
        google.service.game.FirebaseAnalytic.Instance().logEvent("buy_" + productID, "{\"success\":\"true\"}");
    }

    /// <summary>
    /// Buys the remembered product if the balance allows it and then applies its effect directly.
    /// Products "product_a" and "product_b" set energy up and fatigue down by a full 1.0. Products
    /// "product_c" to "product_h" add 100 points, one full level, to a single skill. Any other id
    /// is bought with no effect.
    /// </summary>
    public void StoreProductBuyItem()
    {
        if (StoreInventory.CanAfford(currentProductID))
        {
            StoreInventory.BuyItem(currentProductID);
            if (currentProductID == "product_a")
            {
                dataManager.AddPlayerEnergy(1.0f);
            }            
            else if (currentProductID == "product_b")
            {
                dataManager.AddPlayerFadiga(-1.0f);
            }
            else if (currentProductID == "product_c")
            {
                dataManager.AddPlayerSpeed(100);
            }
            else if (currentProductID == "product_d")
            {
                dataManager.AddPlayerStamina(100);
            }
            else if (currentProductID == "product_e")
            {
                dataManager.AddPlayerShoot(100);
            }
            else if (currentProductID == "product_f")
            {
                dataManager.AddPlayerDefense(100);
            }
            else if (currentProductID == "product_g")
            {
                dataManager.AddPlayerControl(100);
            }
            else if (currentProductID == "product_h")
            {
                dataManager.AddPlayerPass(100);
            }

            // The bought good is taken straight back, so the effect lives in DataManager and the
            // inventory does not build up units of it.
            StoreInventory.TakeItem(currentProductID, 1);
            StartCoroutine("CurrencyBalanceUpdate");
            StartCoroutine("FadigaSliderUpdate");
            StartCoroutine("EnergySliderUpdate");            
            ShowNotificationMessage("Thank you! Your purchase was successful.");
        }
        else
        {
            // MarketStore is an overlay, so this keeps the current screen, puts the store on top,
            // and then the notification on top of that.
            ShowGUI(GameState.MarketStore);
            ShowNotificationMessage("You don't have enough $ to buy this item.");
        }
    }

    /// <summary>
    /// Shows the ad background and hides it again one second later.
    /// </summary>
    public void enablePanelsBackgroundForAds()
    {
        panelsBackgroundForAds.Play(true);
        StartCoroutine(disablePanelsBackgroundForAds());
    }

    public IEnumerator disablePanelsBackgroundForAds()
    {
        yield return new WaitForSeconds(1.0f);
        panelsBackgroundForAds.Play(false);
    }

    /// <summary>
    /// Shows the wait-newspaper panel and hides it again one second later; EndGame calls it before
    /// the newspaper appears.
    /// </summary>
    public void enablePanelsWaitNewspaper()
    {
        panelsWaitNewspaper.Play(true);
        StartCoroutine(disablePanelsWaitNewspaper());
    }

    public IEnumerator disablePanelsWaitNewspaper()
    {
        yield return new WaitForSeconds(1.0f);
        panelsWaitNewspaper.Play(false);
    }
}
