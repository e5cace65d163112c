/// <summary>
/// How the Target Will Behave
/// </summary>
public enum TargetBehavior
{
    Static = 0,
    Moving = 1,
    Flying = 2
};
