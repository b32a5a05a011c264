/// <summary>
/// Three flare styles: Ghosting 0, Anamorphic 1, Combined 2.
/// </summary>
public enum LensflareStyle34 : int
{
    Ghosting = 0,
    Anamorphic = 1,
    Combined = 2,
}
