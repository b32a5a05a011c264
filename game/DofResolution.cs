/// <summary>
/// Resolution choices where a larger value means lower resolution.
/// </summary>
public enum DofResolution : int
{
    High = 2,
    Medium = 3,
    Low = 4,
}
