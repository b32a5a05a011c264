/// <summary>
/// Blur levels valued 1, 2 and 4; VeryHigh doubles High.
/// </summary>
public enum DofBlurriness : int
{
    Low = 1,
    High = 2,
    VeryHigh = 4,
}
