/// <summary>
/// Seven follow modes, 0 to 6, with the 2D variants at 4 to 6.
/// </summary>
public enum FollowType : int
{
    Simple = 0,
    Facing = 1,
    SmoothFacing = 2,
    SmoothDamping = 3,
    Simple2D = 4,
    Facing2D = 5,
    SmoothFacing2D = 6,
}
