/// <summary>
/// Two correction modes, Simple 0 and Advanced 1.
/// </summary>
public enum ColorCorrectionMode : int
{
    Simple = 0,
    Advanced = 1,
}
