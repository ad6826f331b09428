/*
 * Turns one UI click into one game or interface action, chosen by the click type set on this
 * component. Start caches the GUI and game manager singletons, and ClickAction maps each click
 * type to one call on them, on the match manager or on the current character. After the action,
 * unless disableJustClick is set, a lock blocks further clicks on this same component. The
 * restartButton coroutine clears that lock two seconds later. OnEnable also clears it, so a
 * component deactivated mid-wait starts unlocked.
 */
using UnityEngine;
using System.Collections;

public class ClickManager : MonoBehaviour {

    /// <summary>
    /// Selects which branch of ClickAction runs. A value with no case does nothing but still locks
    /// the button like any other click.
    /// </summary>
    public ClickType clickType;
    /// <summary>
    /// When true, the two-second lock is skipped, so repeated clicks each run their action.
    /// </summary>
    public bool disableJustClick;

    private GUIManager guiManager;
    private GameManager gameManager;

    /// <summary>
    /// Click lock for this instance only. Other ClickManager components keep their own flag, so a
    /// lock here does not block them.
    /// </summary>
    private bool justClick;

    /// <summary>
    /// Caches the singletons once. ClickAction depends on this having run, since a click handled
    /// before Start would find both fields null.
    /// </summary>
    private void Start( ) {
        this.guiManager = GUIManager.instance;
        this.gameManager = GameManager.instance;
    }

    /// <summary>
    /// Entry point for a click. While locked it returns at once; otherwise it runs one action and
    /// then arms the lock. If the action throws, the exception leaves before the lock is set, so
    /// that click is not followed by a lockout.
    /// </summary>
    public void ClickAction(){
        
        if (this.justClick) {
            return;
        }

        switch (this.clickType) {
            // The championship index is the number in the click type name; for example,
            // Championship_3 passes 3 to UpdateChampionshipTables.
            case ClickType.Championship_0:
                this.guiManager.UpdateChampionshipTables (0);
                break;

            case ClickType.Championship_1:
                this.guiManager.UpdateChampionshipTables (1);
                break;

            case ClickType.Championship_2:
                this.guiManager.UpdateChampionshipTables (2);
                break;

            case ClickType.Championship_3:
                this.guiManager.UpdateChampionshipTables (3);
                break;

            case ClickType.Championship_4:
                this.guiManager.UpdateChampionshipTables (4);
                break;

            case ClickType.Championship_5:
                this.guiManager.UpdateChampionshipTables (5);
                break;

            case ClickType.Championship_6:
                this.guiManager.UpdateChampionshipTables (6);
                break;

            case ClickType.Championship_7:
                this.guiManager.UpdateChampionshipTables (7);
                break;

            case ClickType.Championship_8:
                this.guiManager.UpdateChampionshipTables (8);
                break;

            case ClickType.Championship_9:
                this.guiManager.UpdateChampionshipTables (9);
                break;

            case ClickType.Championship_10:
                this.guiManager.UpdateChampionshipTables (10);
                break;

            // A click type with no action, but it still sets the click lock.
            case ClickType.NextRound:
                break;

            case ClickType.NewGame:
                this.gameManager.NewGameConfirmationClick();
                break;

            case ClickType.ContinueGame:
                this.guiManager.ContinueGame();
                break;

            case ClickType.LanguageSelection:
                this.guiManager.ShowGUI( GameState.LanguageSelection );
                break;

            // Closing language selection and cancelling a new game both lead back to the initial
            // menu GUI.
            case ClickType.CloseLanguageSelection:
                this.guiManager.ShowGUI( GameState.InitialMenu );
                break;

            case ClickType.TrainingMenu:
                this.guiManager.TrainingMenuUpdate();
                break;

            case ClickType.Championships:
                this.guiManager.ShowGUI( GameState.Championships );
                break;

            case ClickType.UniformSelection:
                this.gameManager.UniformSelectionAdvance();
                break;
                
            // The game manager opens the match before the GUI switches to the match opening
            // screen, so that screen is shown only after OpenMatch has returned.
            case ClickType.OpenMatch:
                this.gameManager.OpenMatch();
                this.guiManager.ShowGUI( GameState.MatchOpening );
                break;

            case ClickType.StartMatch:
                // The match manager is read from its singleton at click time rather than cached in
                // Start.
                MatchManager.instance.PlayMatch();
                break;

            case ClickType.MatchPause:
                this.guiManager.ShowGUI( GameState.MatchPause );   
                break;

            case ClickType.EndGame:
                this.guiManager.EndGame();
                break;

            case ClickType.Relations:
                this.gameManager.RelationsButton ();
                break;

            case ClickType.RelationsAdvance:
                this.guiManager.RelationsAdvance();
                break;

            // The day-off indices 0 to 10 are spread over several cases further down, and each
            // passes the number from its name to StartDayOff. Their order in the switch does not
            // matter.
            case ClickType.DayOff0:
                this.gameManager.StartDayOff (0);
                break;

            case ClickType.DayOff1:
                this.gameManager.StartDayOff (1);
                break;

            case ClickType.DayOff2:
                this.gameManager.StartDayOff (2);
                break;

            case ClickType.DayOff3:
                this.gameManager.StartDayOff (3);
                break;

            case ClickType.FootagramAdvance:
                this.guiManager.FootagramAdvance();
                break;

            case ClickType.PaymentAdvance:
                this.gameManager.PaymentAdvance();
                break;

            // Like NextRound, this case runs no action here and only sets the lock.
            case ClickType.WeekClosure:
                break;

            case ClickType.TeamSelection:
                this.gameManager.LeagueSelection();
                break;

            case ClickType.InterviewAnswerA:
                this.gameManager.InterviewAnswerSelection(0);
                break;

            case ClickType.InterviewAnswerB:
                this.gameManager.InterviewAnswerSelection(1);
                break;

            case ClickType.InterviewAnswerC:
                this.gameManager.InterviewAnswerSelection(2);
                break;

            // The first argument picks home (true) or away (false), and the second picks kit A
            // (true) or B (false). AwayKitB therefore passes (false, false).
            case ClickType.HomeKitA:
                this.gameManager.SelectKit(true,true);
                break;

            case ClickType.HomeKitB:
                this.gameManager.SelectKit(true,false);
                break;

            case ClickType.AwayKitA:
                this.gameManager.SelectKit(false,true);
                break;

            case ClickType.AwayKitB:
                this.gameManager.SelectKit(false,false);
                break;

            case ClickType.StartTraining0:
                this.gameManager.StartTraining(0);
                break;

            case ClickType.StartTraining1:
                this.gameManager.StartTraining(1);
                break;

            case ClickType.StartTraining2:
                this.gameManager.StartTraining(2);
                break;

            case ClickType.StartTraining3:
                this.gameManager.StartTraining(3);
                break;

            case ClickType.PauseTraining:
                this.guiManager.ShowGUI( GameState.InTrainingPause );
                break;

            case ClickType.PreviousGUI:
                this.guiManager.PreviouslyGUI();
                break;

            case ClickType.NextGUI:
                this.guiManager.NextGUI();
                break;

            case ClickType.PlayerStats:
                this.guiManager.PlayerStatsUpdate();
                break;

            case ClickType.GameStats:
                this.guiManager.ShowGUI( GameState.GameStats );
                break;

            case ClickType.CharacterPass:
                // The character reference is read from the game manager on each click, so the call
                // acts on whichever character it holds at that moment.
                this.gameManager.characterBehaviour.Pass();
                break;


            case ClickType.CharacterShot:
                this.gameManager.characterBehaviour.Shoot();
                break;


            case ClickType.FootzapAnswerA:
                // The reply coroutine is started on this component, so deactivating this button's
                // GameObject stops it, along with any pending lock reset.
                StartCoroutine( this.guiManager.FootzapReply( 0 ) );
                break;


            case ClickType.FootzapAnswerB:
                StartCoroutine( this.guiManager.FootzapReply( 1 ) );
                break;


            case ClickType.FootzapAnswerC:
                StartCoroutine( this.guiManager.FootzapReply( 2 ) );
                break;

            case ClickType.DayOff4:
                this.gameManager.StartDayOff (4);
                break;

            case ClickType.DayOff5:
                this.gameManager.StartDayOff (5);
                break;

            case ClickType.DayOff6:
                this.gameManager.StartDayOff (6);
                break;

            case ClickType.DayOff7:
                this.gameManager.StartDayOff (7);
                break;

            case ClickType.DayOff8:
                this.gameManager.StartDayOff (8);
                break;

            case ClickType.DayOff9:
                this.gameManager.StartDayOff (9);
                break;

            // NextContract passes true and PreviousContract passes false. The hair, skin and boots
            // pairs below use the same true-for-next, false-for-previous pairing.
            case ClickType.NextContract:
                this.gameManager.ChangeContract( true );
                break;

            case ClickType.PreviousContract:
                this.gameManager.ChangeContract( false );
                break;

            case ClickType.AcceptContract:
                this.gameManager.AcceptContract();
                break;

            case ClickType.ContractOffers:
                this.guiManager.ShowGUI( GameState.TeamContract );
                break;

            case ClickType.SelectLeague0:
                this.gameManager.SelectLeague(0);
                break;

            case ClickType.SelectLeague1:
                this.gameManager.SelectLeague(1);
                break;

            case ClickType.SelectLeague2:
                this.gameManager.SelectLeague(2);
                break;

            case ClickType.SelectLeague3:
                this.gameManager.SelectLeague(3);
                break;

            case ClickType.SelectLeague4:
                this.gameManager.SelectLeague(4);
                break;

            case ClickType.SelectLeague5:
                this.gameManager.SelectLeague(5);
                break;

            case ClickType.SelectLeague6:
                this.gameManager.SelectLeague(6);
                break;

            case ClickType.SelectLeague7:
                this.gameManager.SelectLeague(7);
                break;

            case ClickType.SelectLeague8:
                this.gameManager.SelectLeague(8);
                break;

            case ClickType.SelectLeague9:
                this.gameManager.SelectLeague(9);
                break;

            case ClickType.NextHair:
                this.gameManager.ChangeHair( true );
                break;

            case ClickType.PrevHair:
                this.gameManager.ChangeHair( false );
                break;

            case ClickType.NextSkin:
                this.gameManager.ChangeSkin( true );
                break;

            case ClickType.PrevSkin:
                this.gameManager.ChangeSkin( false );
                break;

            case ClickType.NextBoots:
                this.gameManager.ChangeBoots( true );
                break;

            case ClickType.PrevBoots:
                this.gameManager.ChangeBoots( false );
                break;

            case ClickType.DayOff10:
                this.gameManager.StartDayOff( 10 );
                break;

            case ClickType.Physio:
                this.gameManager.StartPhysio();
                break;

            case ClickType.CloseNotification:
                this.guiManager.HideGUI( GameState.NotificationWindow );
                break;

            case ClickType.ConfirmNewGame:
                this.guiManager.NewGame();
                break;

            case ClickType.CancelNewGame:
                this.guiManager.ShowGUI( GameState.InitialMenu );
                break;

            // Each product case passes a fixed key string to ProductShowDetail, and the letter in
            // the click type matches the letter in the key.
            case ClickType.ProductA:
                this.guiManager.ProductShowDetail( "product_a" );
                break;

            case ClickType.ProductB:
                this.guiManager.ProductShowDetail( "product_b" );
                break;

            case ClickType.ProductC:
                this.guiManager.ProductShowDetail( "product_c" );
                break;

            case ClickType.ProductD:
                this.guiManager.ProductShowDetail( "product_d" );
                break;

            case ClickType.ProductE:
                this.guiManager.ProductShowDetail( "product_e" );
                break;

            case ClickType.ProductF:
                this.guiManager.ProductShowDetail( "product_f" );
                break;

            case ClickType.ProductG:
                this.guiManager.ProductShowDetail( "product_g" );
                break;

            case ClickType.ProductH:
                this.guiManager.ProductShowDetail( "product_h" );
                break;

            case ClickType.StoreBuyProduct:
                this.guiManager.StoreProductBuyItem();
                break;

            // MarketPurchaseD breaks the letter pattern of the other purchase cases and passes a
            // key of its own.
            case ClickType.MarketPurchaseA:
                this.gameManager.PurchaseItemWithMarket( "pack_a" );
                break;

            case ClickType.MarketPurchaseB:
                this.gameManager.PurchaseItemWithMarket( "pack_b" );
                break;

            case ClickType.MarketPurchaseC:
                this.gameManager.PurchaseItemWithMarket( "pack_c" );
                break;

            case ClickType.MarketPurchaseD:
                this.gameManager.PurchaseItemWithMarket( "no_ads" );
                break;

            case ClickType.CloseMarketPurchase:
                this.guiManager.HideGUI( GameState.MarketStore );
                break;

            case ClickType.ShowMarketPurchase:
                this.guiManager.ShowGUI( GameState.MarketStore );
                break;

            case ClickType.TrainingPass:
                // TrainingObject is looked up with GetComponent on every click rather than cached.
                // If the training character lacks that component, GetComponent returns null and
                // the call throws before the lock is armed.
                this.gameManager.characterBehaviourTraining.GetComponent<TrainingObject>().Pass();
                break;


            case ClickType.TrainingShot:
                this.gameManager.characterBehaviourTraining.GetComponent<TrainingObject>().Shot();
                break;
        }

        // The lock is armed after the action, so the click that triggered it has already run. The
        // coroutine is started by its name as a string, so renaming restartButton breaks this call
        // at runtime, not at compile time.
        if (!this.disableJustClick) {
            this.justClick = true;
            StartCoroutine( "restartButton" );
        }
    }

    /// <summary>
    /// Clears the lock after two seconds. WaitForSeconds counts scaled time, so while
    /// Time.timeScale is 0 the wait does not finish, and the lock stays set until OnEnable runs.
    /// </summary>
    public IEnumerator restartButton(){
        
        yield return new WaitForSeconds(2);

        this.justClick = false;

    }

    /// <summary>
    /// Deactivating the GameObject stops its coroutines, so a pending restartButton would never
    /// clear the flag. Resetting it here keeps a re-shown button clickable.
    /// </summary>
    void OnEnable( ) {
        this.justClick = false;
    }
}
