/// <summary>
/// The role of a figure in a training drill, one per case of TrainingObject.
/// </summary>
public enum TrainingObjectType
{
    Character,
    Goalkeeper,
    OpponentDefense,
    OpponentForward,
    BallExit,
    TeamPlayerPass,
    TeamPlayerReciever,
    TeamGoal,
    OpponentGoal,
    Obstacle
}
