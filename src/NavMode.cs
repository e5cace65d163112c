/// <summary>
/// Modes that we can use for Unity 3.5 and Unity 4 GUI Navigation 
/// </summary>
public enum NavMode
{
    Third = 0,
    Cockpit = 1,
    None
}
