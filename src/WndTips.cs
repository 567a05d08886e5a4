/*
 * Window on the Tips layer: ShowTips loads and shows it before writing the text, removes the hide
 * registered last time, and registers a new one-time hide after 1.5.
 */
using UnityEngine.UI;

/// <summary>
/// 提示窗口，显示一段时间后隐藏
/// </summary>
public class WndTips : ViewBase
{
    private int hideId;

    public override void Init()
    {
        base.Init();
        layer = GameLayer.Tips;
    }

    public void ShowTips(string content)
    {
        SetVisible(true);
        GetChild<Text>("text").text = content;
        TimeManager.Remove(hideId);
        hideId = TimeManager.RegistOneTime((id) => { SetVisible(false); }, 1.5f);
    }
}
