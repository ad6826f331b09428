/*
 * Turns the player about the vertical axis, either toward a 2D input direction or toward whichever
 * ball is active. Each input method computes a yaw from Atan2, minus 90 degrees. It then either
 * snaps to that yaw or eases toward it with Slerp. ApplyLookAtBall instead aims with LookAt.
 */
using UnityEngine;

public class PlayerRotation : MonoBehaviour
{
        public float speed;

        public void ApplyPlayerRotation(Vector2 axes, bool forceMode = false)
        {
                // Atan2(x, -y) maps input to degrees. For example, axes (1,0) gives 90, which
                // becomes yaw 0, and axes (0,-1) gives 0, which becomes yaw -90.
                float yRotation = Mathf.Atan2(axes.x, -axes.y) * Mathf.Rad2Deg;
                if (forceMode)
                {
                        transform.rotation = Quaternion.Euler(new Vector3(0f, yRotation - 90f, 0f));
                }
                else
                {
                        // Slerp by deltaTime*10 closes a share of the remaining angle each frame,
                        // easing out; a frame longer than 0.1 s snaps straight to the target.
                        transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(new Vector3(0f, yRotation - 90f, 0f)), Time.deltaTime * 10);
                }
        }

        public void ApplyPlayerRotationCharacterMovement(Vector2 axes)
        {
                float yRotation = Mathf.Atan2(axes.x, -axes.y) * Mathf.Rad2Deg;
                transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(new Vector3(0f, yRotation - 90f, 0f)), Time.deltaTime * 10);
        }

        public void ApplyPlayerRotationCharacterMovementAway(Vector2 axes)
        {
                // Negating both Atan2 arguments adds 180 degrees, so the same input makes the
                // player face the opposite way from ApplyPlayerRotationCharacterMovement.
                float yRotation = Mathf.Atan2(-axes.x, axes.y) * Mathf.Rad2Deg;
                transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(new Vector3(0f, yRotation - 90f, 0f)), Time.deltaTime * 10);
        }

        public void ApplyPlayerRotationCharacterKick(Vector2 axes)
        {
                float yRotation = Mathf.Atan2(axes.x, -axes.y) * Mathf.Rad2Deg;
                // Uses the same yaw as the movement variant but applies it at once, without
                // easing.
                transform.rotation = Quaternion.Euler(new Vector3(0f, yRotation - 90f, 0f));
        }

        public void ApplyLookAtBall()
        {
                Vector3 ball_pos = GameManager.instance.ballObject.transform.position;

                if (GameManager.instance.isTrainingStarted)
                {
                        ball_pos = GameManager.instance.ballTrainingObject.transform.position;
                }

                // Setting the target height to the player's own keeps LookAt a pure yaw turn, so
                // the player never tilts up or down toward the ball.
                ball_pos.y = transform.position.y;
                transform.LookAt(ball_pos);
        }
}
