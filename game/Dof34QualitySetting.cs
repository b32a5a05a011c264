/// <summary>
/// Two quality settings, OnlyBackground 1 and BackgroundAndForeground 2.
/// </summary>
public enum Dof34QualitySetting : int
{
    OnlyBackground = 1,
    BackgroundAndForeground = 2,
}
