/// <summary>
/// Explicit int values; Auto is the zero default.
/// </summary>
public enum HDRBloomMode : int
{
    Auto = 0,
    On = 1,
    Off = 2,
}
