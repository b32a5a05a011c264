/// <summary>
/// Two blend choices, Screen 0 and Add 1.
/// </summary>
public enum ShaftsScreenBlendMode : int
{
    Screen = 0,
    Add = 1,
}
