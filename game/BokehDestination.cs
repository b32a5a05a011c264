/// <summary>
/// Three target choices; the value 3 is the sum of 1 and 2.
/// </summary>
public enum BokehDestination : int
{
    Background = 1,
    Foreground = 2,
    BackgroundAndForeground = 3,
}
