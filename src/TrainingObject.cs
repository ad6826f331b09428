/*
 * Drives each object in a training drill by its TrainingObjectType: the player's character,
 * computer players that chase and kick the ball, and zones that end a round. Start reads the
 * character's stats from DataManager. Each Update first moves the object toward the ball, then
 * sets a run or idle animation, and then measures ballDistance, which the next frame's movement
 * uses. Ball contact arrives through OnControllerColliderHit for moving players and OnTriggerEnter
 * for zones, and either one can report success or failure through GameManager.TrainingRoundOutput.
 * Pass and Shot only set a flag, which the character's next ball hit turns into a lofted pass or
 * shot.
 */
using UnityEngine;

public class TrainingObject : MonoBehaviour
{
    /// <summary>
    /// Selects the behaviour in Start, PerformMovement, OnTriggerEnter and OnControllerColliderHit;
    /// a type with no case there does nothing.
    /// </summary>
    public TrainingObjectType trainingObjectType;
    /// <summary>
    /// Captured as a local position in Start before anything moves the object; RestartPosition
    /// writes it back.
    /// </summary>
    public Vector3 initialPosition;
    /// <summary>
    /// Counts trigger entries for OpponentDefense and hits for the Character in HitBallCharacter;
    /// RestartPosition sets it back to zero.
    /// </summary>
    public int ballTouches;
    /// <summary>
    /// Displacement since the last movement frame divided by Time.deltaTime, in world units per
    /// second; it drives the run animation and limits kick angles.
    /// </summary>
    public Vector3 playerVel;
    Vector3 lastPos;
    /// <summary>
    /// Written at the end of Update, so PerformMovement in the next frame works with the previous
    /// frame's distance.
    /// </summary>
    public float ballDistance;
    public GameObject ballObject;
    public PlayerRotation soccerPlayerRotation;
    public Transform passTarget;
    public Transform shotTarget;
    /// <summary>
    /// Pass sets this flag and the next HitBallCharacter clears it; if both flags are set, the pass
    /// wins and the shot stays armed.
    /// </summary>
    public bool passOnHold;
    public bool shotOnHold;
    /// <summary>
    /// Counts movement frames with the ball close by and is reset only when a kick happens, so the
    /// frames need not be in a row; at 30 an automatic kick fires.
    /// </summary>
    public int ballStay;

    Animator soccerPlayerAnimator;
    public PlayerCustomization soccerPlayerCustomization;
    GameManager gameManager;
    DataManager dataManager;
    AudioManager audioManager;

    /// <summary>
    /// Character stats come from DataManager values divided by 1000; speed also gets a base of 3.
    /// </summary>
    public float SoccerPlayerSpeed;
    public float SoccerPlayerShoot;
    public float SoccerPlayerDefense;
    public float SoccerPlayerStamina;
    public float SoccerPlayerControl;
    public float SoccerPlayerPass;

    // Start is called before the first frame update
    void Start()
    {
        // Stored before any movement so that RestartPosition has a fixed point to return to.
        initialPosition = transform.localPosition;

        gameManager = GameManager.instance;
        dataManager = DataManager.instance;
        audioManager = AudioManager.instance;

        ballObject = gameManager.ballTrainingObject;
        soccerPlayerRotation = GetComponentInChildren<PlayerRotation>();

        soccerPlayerCustomization = GetComponentInChildren<PlayerCustomization>();
        soccerPlayerAnimator = GetComponentInChildren<Animator>();

        // Only the Character type needs setup here; every other type keeps its stat fields at
        // their serialized values.
        switch (trainingObjectType)
        {
            case TrainingObjectType.Character:

                // Example: a PlayerSpeed of 500 gives 3 + 0.5 = 3.5, which is used both as chase
                // speed and as joystick sensitivity.
                SoccerPlayerSpeed = 3 + ((float)dataManager.PlayerSpeed() / 1000);
                SoccerPlayerShoot = (float)dataManager.PlayerShoot() / 1000;
                SoccerPlayerDefense = (float)dataManager.PlayerDefense() / 1000;
                SoccerPlayerStamina = (float)dataManager.PlayerStamina() / 1000;
                SoccerPlayerControl = (float)dataManager.PlayerControl() / 1000;
                SoccerPlayerPass = (float)dataManager.PlayerPass() / 1000;

                // Both joystick axes get the speed stat, so manual movement scales the same way as
                // the automatic approach to the ball in PerformMovement.
                ETCInput.SetAxisSensitivity("Horizontal", SoccerPlayerSpeed);
                ETCInput.SetAxisSensitivity("Vertical", SoccerPlayerSpeed);
                soccerPlayerCustomization.CharacterCustomization();

                break;

            case TrainingObjectType.Goalkeeper:
                break;
            case TrainingObjectType.OpponentDefense:
                break;
            case TrainingObjectType.OpponentForward:
                break;
            case TrainingObjectType.BallExit:
                break;
            case TrainingObjectType.TeamPlayerPass:
                break;
            case TrainingObjectType.TeamPlayerReciever:
                break;
            case TrainingObjectType.TeamGoal:
                break;
            case TrainingObjectType.OpponentGoal:
                break;
            default:
                break;
        }
    }

    void Update()
    {
        PerformMovement();

        // Objects without an Animator in their children still move and measure distance, but they
        // skip the animation.
        if (soccerPlayerAnimator)
        {
            // Run is used only when the object moves faster than 0.2 units per second and training
            // has started; otherwise idle is set, which also happens every frame before the start.
            if (playerVel.magnitude > 0.2f && gameManager.isTrainingStarted)
            {
                soccerPlayerAnimator.SetTrigger("corrida");
            }
            else
            {
                soccerPlayerAnimator.SetTrigger("idle");
            }
        }

        ballDistance = (ballObject.transform.position - transform.position).magnitude;
    }

    public void RestartPosition()
    {
        transform.localPosition = initialPosition;
        ballTouches = 0;
    }

    public void StartLevel()
    {

    }

    /// <summary>
    /// Handles zones and markers that the ball passes through; contacts before training starts are
    /// ignored so a reset cannot end a round.
    /// </summary>
    public void OnTriggerEnter(Collider collider)
    {
        if (!gameManager.isTrainingStarted)
        {
            return;
        }

        if (collider.gameObject.layer == 8)
        {
            switch (trainingObjectType)
            {
                case TrainingObjectType.Obstacle:

                    gameManager.TrainingRoundOutput(false);

                    break;

                case TrainingObjectType.Goalkeeper:

                    break;

                case TrainingObjectType.OpponentDefense:

                    // The first touch is allowed and the second fails the round: touches 1 → no
                    // result, 2 → TrainingRoundOutput(false); RestartPosition sets the count back.
                    ballTouches++;

                    if (ballTouches > 1)
                    {
                        gameManager.TrainingRoundOutput(false);
                    }

                    break;

                case TrainingObjectType.OpponentForward:

                    break;

                case TrainingObjectType.BallExit:

                    gameManager.TrainingRoundOutput(false);

                    break;

                case TrainingObjectType.TeamPlayerPass:

                    break;

                case TrainingObjectType.TeamPlayerReciever:

                    gameManager.TrainingRoundOutput(true);

                    break;

                case TrainingObjectType.TeamGoal:

                    gameManager.TrainingRoundOutput(true);

                    break;

                case TrainingObjectType.OpponentGoal:

                    gameManager.TrainingRoundOutput(false);

                    break;

                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Unity raises this only while this object's CharacterController is moving, so it covers
    /// players driven by Move. Unlike OnTriggerEnter, it does not check isTrainingStarted.
    /// </summary>
    void OnControllerColliderHit(ControllerColliderHit hit)
    {
        if (hit.gameObject.layer == 8)
        {
            switch (trainingObjectType)
            {
                case TrainingObjectType.Character:

                    HitBallCharacter();

                    break;

                case TrainingObjectType.Goalkeeper:

                    break;

                case TrainingObjectType.OpponentDefense:

                    break;

                case TrainingObjectType.OpponentForward:

                    HitBallOpponentForward();

                    break;

                case TrainingObjectType.BallExit:

                    break;

                case TrainingObjectType.TeamPlayerPass:

                    HitBallTeamPass();

                    break;

                case TrainingObjectType.TeamPlayerReciever:

                    // A receiver succeeds when it runs into the ball as well as when the ball
                    // enters its trigger.
                    gameManager.TrainingRoundOutput(true);

                    break;

                case TrainingObjectType.TeamGoal:

                    break;

                case TrainingObjectType.OpponentGoal:

                    break;

                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Each moving type records its velocity, kicks the ball automatically after lingering near it,
    /// and steers toward it within a type-specific radius; all of this pauses until training
    /// starts.
    /// </summary>
    public void PerformMovement()
    {
        if (!gameManager.isTrainingStarted)
        {
            return;
        }

        switch (trainingObjectType)
        {
            case TrainingObjectType.Character:

                // Velocity comes from actual displacement, so it includes both joystick moves and
                // the automatic approach below.
                Vector3 curMove = transform.position - lastPos;
                lastPos = transform.position;

                playerVel = curMove / Time.deltaTime;

                // A ball that stays within 0.6 units for 30 movement frames is kicked even without
                // a collision, so it cannot sit stuck against the player.
                if (ballDistance < 0.6f)
                {
                    ballStay++;

                    if (ballStay >= 30)
                    {
                        HitBallCharacter();
                        ballStay = 0;
                    }
                }

                // Within 2 units the character is pulled toward the ball at its speed stat; y is
                // dropped so the move stays on the ground plane.
                if (ballDistance < 2)
                {
                    Vector3 ballPosition = ballObject.transform.position;
                    Vector3 targetMove = (ballPosition - transform.position).normalized * SoccerPlayerSpeed * Time.deltaTime;

                    // ApplyPlayerRotation receives the move direction with z first and x second.
                    soccerPlayerRotation.ApplyPlayerRotation(new Vector2(targetMove.normalized.z, targetMove.normalized.x));

                    GetComponent<CharacterController>().Move(new Vector3(targetMove.x, 0, targetMove.z));
                }

                break;

            case TrainingObjectType.Goalkeeper:
                break;
            case TrainingObjectType.OpponentDefense:
                break;
            case TrainingObjectType.OpponentForward:

                // curMove is declared in the Character case; switch sections share one scope, so
                // it is only assigned here.
                curMove = transform.position - lastPos;
                lastPos = transform.position;

                playerVel = curMove / Time.deltaTime;

                if (ballDistance < 0.6f)
                {
                    ballStay++;

                    if (ballStay >= 30)
                    {
                        HitBallOpponentForward();
                        ballStay = 0;
                    }
                }

                // The opponent forward chases from a wider radius of 10 units, but at a fixed
                // speed of 2.
                if (ballDistance < 10)
                {
                    float speed = 2;

                    Vector3 ballPosition = ballObject.transform.position;
                    Vector3 targetMove = (ballPosition - transform.position).normalized * speed * Time.deltaTime;

                    soccerPlayerRotation.ApplyPlayerRotation(new Vector2(targetMove.normalized.z, targetMove.normalized.x));

                    GetComponent<CharacterController>().Move(new Vector3(targetMove.x, 0, targetMove.z));
                }

                break;

            case TrainingObjectType.TeamPlayerPass:

                curMove = transform.position - lastPos;
                lastPos = transform.position;

                playerVel = curMove / Time.deltaTime;

                // The passer uses a tighter 0.52 radius before its automatic pass and chases
                // within 5 units.
                if (ballDistance < 0.52f)
                {
                    ballStay++;

                    if (ballStay >= 30)
                    {
                        HitBallTeamPass();
                        ballStay = 0;
                    }
                }

                if (ballDistance < 5)
                {
                    float speed = 2;

                    Vector3 ballPosition = ballObject.transform.position;
                    Vector3 targetMove = (ballPosition - transform.position).normalized * speed * Time.deltaTime;

                    soccerPlayerRotation.ApplyPlayerRotation(new Vector2(targetMove.normalized.z, targetMove.normalized.x));

                    GetComponent<CharacterController>().Move(new Vector3(targetMove.x, 0, targetMove.z));
                }

                break;

            case TrainingObjectType.TeamPlayerReciever:

                curMove = transform.position - lastPos;
                lastPos = transform.position;

                playerVel = curMove / Time.deltaTime;

                // A receiver that keeps the ball within 0.6 units for 30 frames succeeds without
                // needing a collision.
                if (ballDistance < 0.6f)
                {
                    ballStay++;

                    if (ballStay >= 30)
                    {
                        gameManager.TrainingRoundOutput(true);
                        ballStay = 0;
                    }
                }

                if (ballDistance < 3)
                {
                    float speed = 3;

                    Vector3 ballPosition = ballObject.transform.position;
                    Vector3 targetMove = (ballPosition - transform.position).normalized * speed * Time.deltaTime;

                    soccerPlayerRotation.ApplyPlayerRotation(new Vector2(targetMove.normalized.z, targetMove.normalized.x));

                    GetComponent<CharacterController>().Move(new Vector3(targetMove.x, 0, targetMove.z));
                }

                break;
            case TrainingObjectType.TeamGoal:
                break;
            case TrainingObjectType.OpponentGoal:
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Turns the current joystick direction, or an armed pass or shot, into a new ball velocity,
    /// and counts the touch.
    /// </summary>
    public void HitBallCharacter()
    {
        Vector3 input = Vector3.zero;

        ballStay = 0;
        ballTouches++;

        // Only in training 2, the third touch succeeds and resets the count: touches 1, 2 →
        // nothing, 3 → TrainingRoundOutput(true), then counting restarts.
        if (ballTouches > 2 && gameManager.currentTraining == 2)
        {
            gameManager.TrainingRoundOutput(true);
            ballTouches = 0;
        }

        // Diagonals are checked before single directions. Up maps to -x, down to +x, left to -z
        // and right to +z, and each diagonal lands halfway: right+down turns Vector3.right by -45
        // degrees to (0.71, 0, 0.71).
        if (ETCInput.GetAxisPressedRight("Horizontal") && ETCInput.GetAxisPressedDown("Vertical"))
        {
            input = Quaternion.Euler(0, -45, 0) * Vector3.right;

        }
        else if (ETCInput.GetAxisPressedRight("Horizontal") && ETCInput.GetAxisPressedUp("Vertical"))
        {
            input = Quaternion.Euler(0, 45, 0) * Vector3.left;

        }
        else if (ETCInput.GetAxisPressedLeft("Horizontal") && ETCInput.GetAxisPressedDown("Vertical"))
        {
            input = Quaternion.Euler(0, 45, 0) * Vector3.right;

        }
        else if (ETCInput.GetAxisPressedLeft("Horizontal") && ETCInput.GetAxisPressedUp("Vertical"))
        {
            input = Quaternion.Euler(0, -45, 0) * Vector3.left;

        }
        else if (ETCInput.GetAxisPressedUp("Vertical"))
        {
            input = Vector3.left;
        }
        else if (ETCInput.GetAxisPressedDown("Vertical"))
        {
            input = Vector3.right;
        }
        else if (ETCInput.GetAxisPressedLeft("Horizontal"))
        {
            input = Vector3.back;
        }
        else if (ETCInput.GetAxisPressedRight("Horizontal"))
        {
            input = Vector3.forward;
        }

        // This gives a signed angle between the run and the chosen direction; the sign comes from
        // which side of the input's perpendicular the velocity lies on.
        Vector3 playerCross = Vector3.Cross(Vector3.up, input);
        float angleBetweenPlayerMove = Vector3.Angle(playerVel, input);
        float playerSign = Mathf.Sign(Vector3.Dot(playerVel, playerCross));

        angleBetweenPlayerMove = angleBetweenPlayerMove * playerSign;

        // A direction more than 85 degrees to either side of the run is replaced by the run
        // direction turned 75 degrees, which caps how far sideways a touch can go; no input leaves
        // nothing to limit.
        if (input == Vector3.zero)
        {
        }
        else if (angleBetweenPlayerMove > 85)
        {
            input = (Quaternion.Euler(0, -75, 0) * playerVel);
        }
        else if (angleBetweenPlayerMove < -85)
        {
            input = (Quaternion.Euler(0, 75, 0) * playerVel);
        }

        if (passOnHold)
        {
            // The flag is cleared at once, so one Pass call affects a single hit.
            passOnHold = false;

            Vector3 passTargetMove;
            float passMax = 15f;

            passTargetMove = (passTarget.position - transform.position);

            // If an axis is over the limit, the whole vector is scaled so that axis equals the
            // limit, which keeps the direction: (30, 0, 10) → ×0.5 → (15, 0, 5). The z check then
            // runs on the scaled vector.
            if (passTargetMove.x > passMax || passTargetMove.x < -passMax)
            {
                passTargetMove *= Mathf.Abs(passMax / passTargetMove.x);
            }

            if (passTargetMove.z > passMax || passTargetMove.z < -passMax)
            {
                passTargetMove *= Mathf.Abs(passMax / passTargetMove.z);
            }



            // Vertical speed is fixed after scaling, so the lift stays the same however far away
            // the target is; the horizontal speed equals the clamped distance.
            passTargetMove.y = 3;
            soccerPlayerAnimator.SetTrigger("chute");

            audioManager.PassAudioSourceActive(true);

            // Spin is cleared before the new velocity is set, so an earlier roll does not curve
            // the pass.
            gameManager.ballTrainingObject.GetComponent<Rigidbody>().velocity = Vector3.zero;
            gameManager.ballTrainingObject.GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
            gameManager.ballTrainingObject.GetComponent<Rigidbody>().velocity = passTargetMove;
        }
        else if (shotOnHold)
        {
            shotOnHold = false;

            Vector3 shotTargetMove;
            // The shot limit grows with the shoot stat: a stat of 500 gives 0.5 and a limit of 10
            // + 4 = 14.
            float shotMax = 10f + (SoccerPlayerShoot * 8);

            shotTargetMove = (shotTarget.position - transform.position);

            if (shotTargetMove.x > shotMax || shotTargetMove.x < -shotMax)
            {
                shotTargetMove *= Mathf.Abs(shotMax / shotTargetMove.x);
            }

            if (shotTargetMove.z > shotMax || shotTargetMove.z < -shotMax)
            {
                shotTargetMove *= Mathf.Abs(shotMax / shotTargetMove.z);
            }

            shotTargetMove.y = 6;
            soccerPlayerAnimator.SetTrigger("chute");

            audioManager.KickAudioSourceActive(true);

            gameManager.ballTrainingObject.GetComponent<Rigidbody>().velocity = Vector3.zero;
            gameManager.ballTrainingObject.GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
            gameManager.ballTrainingObject.GetComponent<Rigidbody>().velocity = shotTargetMove;
        }
        else
        {
            // A plain touch sends the ball along the input at 5 units per second; with no
            // direction held, the ball is left as it is.
            if (input != Vector3.zero)
            {
                gameManager.ballTrainingObject.GetComponent<Rigidbody>().velocity = Vector3.zero;
                gameManager.ballTrainingObject.GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
                gameManager.ballTrainingObject.GetComponent<Rigidbody>().velocity = input.normalized * 5;
            }
        }
    }

    /// <summary>
    /// Kicks toward shotTarget with a random spread at a fixed speed of 8.
    /// </summary>
    public void HitBallOpponentForward()
    {
        ballStay = 0;

        Vector3 input = shotTarget.position - transform.position;

        Vector3 playerCross = Vector3.Cross(Vector3.up, input);
        // The angle is measured before the random spread is applied, so the sideways limit below
        // judges the aimed direction and not the spread one.
        float angleBetweenPlayerMove = Vector3.Angle(playerVel, input);
        float playerSign = Mathf.Sign(Vector3.Dot(playerVel, playerCross));

        angleBetweenPlayerMove = angleBetweenPlayerMove * playerSign;

        // Adds up to 45 degrees either way around the vertical axis.
        input = (Quaternion.Euler(0, Random.Range(-45f, 45f), 0) * input);

        if (input == Vector3.zero)
        {
        }
        else if (angleBetweenPlayerMove > 85)
        {
            input = (Quaternion.Euler(0, -85, 0) * playerVel);
        }
        else if (angleBetweenPlayerMove < -85)
        {
            input = (Quaternion.Euler(0, 85, 0) * playerVel);
        }

        gameManager.ballTrainingObject.GetComponent<Rigidbody>().velocity = Vector3.zero;
        gameManager.ballTrainingObject.GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
        // After normalizing, any height difference to shotTarget stays in the direction, so the
        // kick may rise or dip.
        gameManager.ballTrainingObject.GetComponent<Rigidbody>().velocity = input.normalized * 8;
    }

    public void HitBallTeamPass()
    {
        ballStay = 0;

        // Aims 4 units along +z from the character's position.
        Vector3 input = (gameManager.characterBehaviourTraining.transform.position + new Vector3(0, 0, 4)) - transform.position;

        Vector3 playerCross = Vector3.Cross(Vector3.up, input);
        float angleBetweenPlayerMove = Vector3.Angle(playerVel, input);
        float playerSign = Mathf.Sign(Vector3.Dot(playerVel, playerCross));

        angleBetweenPlayerMove = angleBetweenPlayerMove * playerSign;

        // A fixed 4 degree turn is added, with no random spread as the forward has.
        input = (Quaternion.Euler(0, 4, 0) * input);

        if (input == Vector3.zero)
        {
        }
        else if (angleBetweenPlayerMove > 85)
        {
            input = (Quaternion.Euler(0, -85, 0) * playerVel);
        }
        else if (angleBetweenPlayerMove < -85)
        {
            input = (Quaternion.Euler(0, 85, 0) * playerVel);
        }

        // Lift is fixed at 4, and the horizontal part is not normalized, so the pass speed grows
        // with distance: a target 6 units away gets a horizontal speed of 6.
        input.y = 4;
        soccerPlayerAnimator.SetTrigger("chute");

        audioManager.PassAudioSourceActive(true);

        gameManager.ballTrainingObject.GetComponent<Rigidbody>().velocity = Vector3.zero;
        gameManager.ballTrainingObject.GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
        gameManager.ballTrainingObject.GetComponent<Rigidbody>().velocity = input;
    }

    /// <summary>
    /// Only arms the pass; nothing happens until the character next hits the ball through
    /// HitBallCharacter.
    /// </summary>
    public void Pass()
    {
        passOnHold = true;
    }

    /// <summary>
    /// Arms the shot in the same way, but an armed pass still takes precedence on the next hit.
    /// </summary>
    public void Shot()
    {
        shotOnHold = true;
    }
}
