/// <summary>
/// Two edge modes, Thin 0 and Thick 1.
/// </summary>
public enum EdgeDetectMode : int
{
    Thin = 0,
    Thick = 1,
}
