/// <summary>
/// 楼梯
/// </summary>
public class Stairs : IInteractive
{
    /// <summary>
    /// Stair cell whose interaction calls ChangeFloor with its id and the player's current floor.
    /// </summary>
    public override void Init(int id)
    {
        base.Init(id);
    }

    //改变楼层
    public override void BeInteractive()
    {
        MapManager.Instance().ChangeFloor(id, PlayerControl.instance.currentFloor);
    }
}
