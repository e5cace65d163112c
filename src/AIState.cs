/// <summary>
/// Basic AI States
/// </summary>
public enum AIState
{
    Idle = 0,
    Patrol = 1,
    Attacking = 2,
    TurnPosition = 3
};
