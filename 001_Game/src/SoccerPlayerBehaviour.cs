using System;
using UnityEngine;

// Placeholder until the match issue writes it: the members its callers use.
public class SoccerPlayerBehaviour : MonoBehaviour
{
    public bool isCharacter;
    public PlayerCustomization soccerPlayerCustomization;
    public Vector3 playerVel;
    public bool ballPossession;
    public bool runningToBall;

    public void StartMatch() { throw new NotImplementedException(); }
    public void SetStartPosition() { throw new NotImplementedException(); }
    public void StopedBallPosition() { throw new NotImplementedException(); }
    public void TakeCorner() { throw new NotImplementedException(); }
    public void TakeGoalKick() { throw new NotImplementedException(); }
    public void TakeThrowIn() { throw new NotImplementedException(); }
    public void Pass() { throw new NotImplementedException(); }
    public void Shoot() { throw new NotImplementedException(); }
    public void GoalKeeperTrigger(int triggerID) { throw new NotImplementedException(); }
}
