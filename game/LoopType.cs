/// <summary>
/// Four loop modes, from Once 0 to SeveralTimes 3.
/// </summary>
public enum LoopType : int
{
    Once = 0,
    Cycled = 1,
    PingPong = 2,
    SeveralTimes = 3,
}
