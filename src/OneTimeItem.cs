/// <summary>
/// 使用完成后会自动消失的道具
/// </summary>
public abstract class OneTimeItem : Item
{
    /// <summary>
    /// Pickup used on contact: after Item's pickup steps, BeUse shows a tip built from name and
    /// effectDes.
    /// </summary>
    protected string name;

    protected string effectDes;
    public override void BeInteractive()
    {
        base.BeInteractive();
        BeUse();
    }

    public override void BeUse()
    {
        ViewManager.Get<WndTips>().ShowTips("获得一次性道具<color=#38E79C>【" + name + "】</color>，" + effectDes);
    }
}
