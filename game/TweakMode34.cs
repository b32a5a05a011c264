/// <summary>
/// Two tweak modes, Basic 0 and Complex 1.
/// </summary>
public enum TweakMode34 : int
{
    Basic = 0,
    Complex = 1,
}
