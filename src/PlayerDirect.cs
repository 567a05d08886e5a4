/// <summary>
/// 玩家朝向
/// </summary>
public enum PlayerDirect
{
    Up,
    Down,
    Left,
    Right
}
