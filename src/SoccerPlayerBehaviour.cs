using UnityEngine;

/// <summary>
/// One player of a match, modelled on TrainingObject. The player's own character is steered by the
/// touch pad and kicks with the pass and shot buttons; every other player is run by the AI: the one
/// of each side nearest the ball runs to it, the others keep their places, and a touch of the ball
/// is a pass to a team-mate or, near the other goal, a shot. Contacts are only acted on for objects
/// on layer 8 (the ball).
/// </summary>
public class SoccerPlayerBehaviour : MonoBehaviour
{
    public bool isCharacter;
    public bool isHome;
    public bool isGoalkeeper;
    public bool ballPossession;
    public bool runningToBall;
    public bool passOnHold;
    public bool shotOnHold;
    public Vector3 playerVel;
    Vector3 lastPos;
    public Vector3 startPosition;
    public Vector3 attackGoalPosition;
    public Vector3 ownGoalPosition;

    public PlayerCustomization soccerPlayerCustomization;
    PlayerRotation soccerPlayerRotation;
    Animator soccerPlayerAnimator;
    GameManager gameManager;
    DataManager dataManager;
    MatchManager matchManager;
    AudioManager audioManager;

    public float SoccerPlayerSpeed = 3;
    public float SoccerPlayerShoot = 0.5f;

    // AI players shoot from closer than this to the other goal, and pass from farther.
    public float shotDistance = 12f;

    void Start()
    {
        // Captured once in local space; SetStartPosition returns here.
        startPosition = transform.localPosition;
        lastPos = transform.position;

        gameManager = GameManager.instance;
        dataManager = DataManager.instance;
        matchManager = MatchManager.instance;
        audioManager = AudioManager.instance;

        soccerPlayerRotation = GetComponentInChildren<PlayerRotation>();
        soccerPlayerCustomization = GetComponentInChildren<PlayerCustomization>();
        soccerPlayerAnimator = GetComponentInChildren<Animator>();

        isHome = System.Array.IndexOf(gameManager.HomeTeam, gameObject) >= 0;
        isGoalkeeper = Team()[0] == gameObject;

        // A ball in the north goal is a home goal, so the home side attacks north.
        foreach (FieldLimitsTrigger limit in gameManager.SoccerMatch.GetComponentsInChildren<FieldLimitsTrigger>())
        {
            if (limit.limitType == FieldLimitsTrigger.LimitTypes.GolNorte)
            {
                if (isHome) attackGoalPosition = limit.transform.position; else ownGoalPosition = limit.transform.position;
            }
            else if (limit.limitType == FieldLimitsTrigger.LimitTypes.GolSul)
            {
                if (isHome) ownGoalPosition = limit.transform.position; else attackGoalPosition = limit.transform.position;
            }
        }
    }

    void Update()
    {
        if (Time.deltaTime > 0)
        {
            Vector3 curMove = transform.position - lastPos;
            lastPos = transform.position;
            playerVel = curMove / Time.deltaTime;
        }

        runningToBall = false;
        if (gameManager.isMatchPlaying && !matchManager.stopedGame && !isGoalkeeper)
        {
            float ballDistance = (gameManager.ballObject.transform.position - transform.position).magnitude;

            if (isCharacter)
            {
                // As in training, the character is drawn to the ball within 2 units; the pad
                // moves it otherwise.
                if (ballDistance < 2)
                {
                    MoveTowards(gameManager.ballObject.transform.position, SoccerPlayerSpeed);
                }
            }
            else if (IsNearestToBall())
            {
                runningToBall = true;
                MoveTowards(gameManager.ballObject.transform.position, SoccerPlayerSpeed);
            }
            else
            {
                MoveTowards(StartWorldPosition(), SoccerPlayerSpeed);
            }
        }

        if (soccerPlayerAnimator)
        {
            soccerPlayerAnimator.SetTrigger(playerVel.magnitude > 0.2f ? "corrida" : "idle");
        }
    }

    /// <summary>
    /// Ready for a match. OpenMatch sets isCharacter only after this call, so the player's own
    /// character is found from the side its team plays on.
    /// </summary>
    public void StartMatch()
    {
        SetStartPosition();
        ballPossession = false;
        runningToBall = false;
        passOnHold = false;
        shotOnHold = false;

        SoccerPlayerBehaviour character = gameManager.currentAwayTeam == dataManager.PlayerTeamID() ? gameManager.characterBehaviourAway : gameManager.characterBehaviourHome;
        if (character == this)
        {
            // The same scale as TrainingObject's Character: PlayerSpeed 500 gives 3.5.
            SoccerPlayerSpeed = 3 + ((float)dataManager.PlayerSpeed() / 1000);
            SoccerPlayerShoot = (float)dataManager.PlayerShoot() / 1000;
            ETCInput.SetAxisSensitivity("Horizontal", SoccerPlayerSpeed);
            ETCInput.SetAxisSensitivity("Vertical", SoccerPlayerSpeed);
        }
        else
        {
            SoccerPlayerSpeed = 3;
            SoccerPlayerShoot = 0.5f;
        }
    }

    public void SetStartPosition()
    {
        transform.localPosition = startPosition;
        lastPos = transform.position;
        playerVel = Vector3.zero;
    }

    /// <summary>
    /// While the ball is dead each player waits a quarter of the way back from its place toward
    /// its own goal.
    /// </summary>
    public void StopedBallPosition()
    {
        SetStartPosition();
        Vector3 back = (ownGoalPosition - transform.position) * 0.25f;
        back.y = 0;
        transform.position = transform.position + back;
        lastPos = transform.position;
    }

    public void TakeCorner()
    {
        PutBallInPlay();
    }

    public void TakeGoalKick()
    {
        PutBallInPlay();
    }

    public void TakeThrowIn()
    {
        PutBallInPlay();
    }

    public void Pass()
    {
        // Only arms the pass; the kick happens on the character's next ball touch.
        passOnHold = true;
    }

    public void Shoot()
    {
        shotOnHold = true;
    }

    /// <summary>
    /// Zone 0 is the middle of the goal, 1 and 2 the two sides: the goalkeeper dives across its
    /// goal line to the zone the ball entered.
    /// </summary>
    public void GoalKeeperTrigger(int triggerID)
    {
        float[] offsets = { 0f, -1.5f, 1.5f };
        Vector3 across = Vector3.Cross(Vector3.up, attackGoalPosition - ownGoalPosition).normalized;
        Vector3 target = StartWorldPosition() + across * offsets[triggerID];
        GetComponent<CharacterController>().Move(target - transform.position);
    }

    /// <summary>
    /// Ignored while the game is stopped, so a dead ball gives no touch.
    /// </summary>
    void OnControllerColliderHit(ControllerColliderHit hit)
    {
        if (hit.gameObject.layer != 8 || !gameManager.isMatchPlaying || matchManager.stopedGame)
        {
            return;
        }

        TouchBall();

        if (isCharacter)
        {
            // An armed pass takes priority over an armed shot, and both over dribbling.
            if (passOnHold)
            {
                passOnHold = false;
                KickTo(NearestTeamMate().transform.position, 15f, 3f, true);
            }
            else if (shotOnHold)
            {
                shotOnHold = false;
                KickTo(attackGoalPosition, 10f + (SoccerPlayerShoot * 8), 6f, false);
            }
            else
            {
                Dribble();
            }
        }
        else if ((attackGoalPosition - transform.position).magnitude < shotDistance)
        {
            KickTo(attackGoalPosition, 10f + (SoccerPlayerShoot * 8), 6f, false);
        }
        else
        {
            KickTo(NearestTeamMate().transform.position, 15f, 3f, true);
        }
    }

    /// <summary>
    /// The player MatchManager placed at the ball passes it to its nearest team-mate.
    /// </summary>
    void PutBallInPlay()
    {
        TouchBall();
        KickTo(NearestTeamMate().transform.position, 15f, 3f, true);
    }

    void TouchBall()
    {
        matchManager.isLastTouchHome = isHome;
        matchManager.isLastTouchCharacter = isCharacter;
        foreach (GameObject player in gameManager.HomeTeam)
        {
            player.GetComponent<SoccerPlayerBehaviour>().ballPossession = false;
        }
        foreach (GameObject player in gameManager.AwayTeam)
        {
            player.GetComponent<SoccerPlayerBehaviour>().ballPossession = false;
        }
        ballPossession = true;
        if (isHome)
        {
            matchManager.homePosesion++;
        }
        else
        {
            matchManager.awayPosesion++;
        }
    }

    /// <summary>
    /// Sets the ball's velocity toward the target as TrainingObject does: the offset itself, scaled
    /// so |x| and |z| stay within max, with the given lift. A pass or a shot counts for this side.
    /// </summary>
    void KickTo(Vector3 target, float max, float lift, bool isPass)
    {
        Vector3 move = target - gameManager.ballObject.transform.position;

        if (move.x > max || move.x < -max)
        {
            move *= Mathf.Abs(max / move.x);
        }
        if (move.z > max || move.z < -max)
        {
            move *= Mathf.Abs(max / move.z);
        }
        move.y = lift;

        if (soccerPlayerAnimator)
        {
            soccerPlayerAnimator.SetTrigger("chute");
        }

        if (isPass)
        {
            audioManager.PassAudioSourceActive(true);
            if (isHome) matchManager.homePasses++; else matchManager.awayPasses++;
        }
        else
        {
            audioManager.KickAudioSourceActive(true);
            if (isHome) matchManager.homeShoots++; else matchManager.awayShoots++;
        }

        Rigidbody ball = gameManager.ballObject.GetComponent<Rigidbody>();
        ball.velocity = Vector3.zero;
        ball.angularVelocity = Vector3.zero;
        ball.velocity = move;
    }

    /// <summary>
    /// The pad's direction as in TrainingObject.HitBallCharacter: up is -x, down +x, left -z,
    /// right +z, diagonals their sum. A request more than 85 degrees off the run is replaced by the
    /// run turned 75 degrees; with no direction held the ball keeps its motion.
    /// </summary>
    void Dribble()
    {
        Vector3 input = new Vector3(
            (ETCInput.GetAxisPressedDown("Vertical") ? 1 : 0) - (ETCInput.GetAxisPressedUp("Vertical") ? 1 : 0),
            0,
            (ETCInput.GetAxisPressedRight("Horizontal") ? 1 : 0) - (ETCInput.GetAxisPressedLeft("Horizontal") ? 1 : 0));

        if (input == Vector3.zero)
        {
            return;
        }

        float angleBetweenPlayerMove = Vector3.Angle(playerVel, input) * Mathf.Sign(Vector3.Dot(playerVel, Vector3.Cross(Vector3.up, input)));
        if (angleBetweenPlayerMove > 85)
        {
            input = (Quaternion.Euler(0, -75, 0) * playerVel);
        }
        else if (angleBetweenPlayerMove < -85)
        {
            input = (Quaternion.Euler(0, 75, 0) * playerVel);
        }

        Rigidbody ball = gameManager.ballObject.GetComponent<Rigidbody>();
        ball.velocity = Vector3.zero;
        ball.angularVelocity = Vector3.zero;
        ball.velocity = input.normalized * 5;
    }

    void MoveTowards(Vector3 target, float speed)
    {
        Vector3 offset = target - transform.position;
        offset.y = 0;
        if (offset.magnitude < 0.5f)
        {
            return;
        }
        Vector3 targetMove = offset.normalized * Mathf.Min(speed * Time.deltaTime, offset.magnitude - 0.5f);
        if (soccerPlayerRotation)
        {
            // The rotation takes (z, x) in that order, as TrainingObject's does.
            soccerPlayerRotation.ApplyPlayerRotation(new Vector2(targetMove.normalized.z, targetMove.normalized.x));
        }
        GetComponent<CharacterController>().Move(targetMove);
    }

    // Where SetStartPosition puts the player, in world space.
    Vector3 StartWorldPosition()
    {
        return transform.parent == null ? startPosition : transform.parent.position + startPosition;
    }

    GameObject[] Team()
    {
        return isHome ? gameManager.HomeTeam : gameManager.AwayTeam;
    }

    bool IsNearestToBall()
    {
        Vector3 ball = gameManager.ballObject.transform.position;
        float mine = (ball - transform.position).magnitude;
        foreach (GameObject player in Team())
        {
            SoccerPlayerBehaviour other = player.GetComponent<SoccerPlayerBehaviour>();
            if (other != this && !other.isCharacter && !other.isGoalkeeper && (ball - player.transform.position).magnitude < mine)
            {
                return false;
            }
        }
        return true;
    }

    GameObject NearestTeamMate()
    {
        GameObject nearest = null;
        foreach (GameObject player in Team())
        {
            if (player != gameObject && player != Team()[0] && (nearest == null || (player.transform.position - transform.position).magnitude < (nearest.transform.position - transform.position).magnitude))
            {
                nearest = player;
            }
        }
        return nearest;
    }
}
