/// <summary>
/// 窗口所在的层，后面的层显示在前面的层之上
/// </summary>
public enum GameLayer
{
    UI,
    Tips
}
