/// <summary>
/// Four jump transfer modes, from None 0 to PermaLocked 3.
/// </summary>
public enum MovementTransferOnJump : int
{
    None = 0,
    InitTransfer = 1,
    PermaTransfer = 2,
    PermaLocked = 3,
}
