/// <summary>
/// Three resolution levels: Low 0, Normal 1, High 2.
/// </summary>
public enum SunShaftsResolution : int
{
    Low = 0,
    Normal = 1,
    High = 2,
}
