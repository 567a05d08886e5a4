/*
 * Door cell that opens when the player holds key id + 200. Opening plays a sound and frees the map
 * cell, then fades the sprite out over 0.5 seconds and destroys the renderer.
 */
using DG.Tweening;
using UnityEngine;

/// <summary>
/// 地图门类 区别于道具轮廓
/// </summary>
public class MapDoor : IInteractive
{
    public override void BeInteractive()
    {
        int key = id + 200;

        if (PlayerControl.instance.playerData.HasKey(key))
        {
            OpenDoor();
            // The key is spent only when the door opens.
            PlayerControl.instance.playerData.ReduceKey(key);
        }
    }

    protected void OpenDoor()
    {
        AudioManager.instance.PlayEffect(ConstConfig.OpenDoorMusic);
        MapManager.Instance().RemoveGrid(x,y,floorNumber);
        go.GetComponent<SpriteRenderer>().DOColor(Color.clear, 0.5f)
            .OnComplete(() => { Object.Destroy(go.GetComponent<SpriteRenderer>()); });
    }

    /// <summary>
    /// 不包含开门音乐播放
    /// </summary>
    /// <param name="id"></param>
    private void OpenDoorWithOutAudio(int id)
    {
        go.GetComponent<SpriteRenderer>().sprite = ResourceManager.LoadAsset<Sprite>(ConstConfig.MapGridPath, "MapGrid0");
    }
}
