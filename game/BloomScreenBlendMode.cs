/// <summary>
/// Two blend choices, Screen and Add, with values 0 and 1.
/// </summary>
public enum BloomScreenBlendMode : int
{
    Screen = 0,
    Add = 1,
}
