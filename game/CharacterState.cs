/// <summary>
/// Six movement and action states, from Idle 0 to Attacking 5.
/// </summary>
public enum CharacterState : int
{
    Idle = 0,
    Walking = 1,
    Trotting = 2,
    Running = 3,
    Jumping = 4,
    Attacking = 5,
}
