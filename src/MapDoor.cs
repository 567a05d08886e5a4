using DG.Tweening;

/// <summary>
/// 地图门类 区别于道具轮廓
/// </summary>
public class MapDoor : IInteractive
{
    public override void BeInteractive()
    {
        // Each door's key item id is its own id plus 200. A door with id 1 needs key 201.
        int key = id + 200;

        // Without the key nothing happens, and no tip is shown.
        if (PlayerControl.instance.playerData.HasKey(key))
        {
            OpenDoor();
            PlayerControl.instance.playerData.ReduceKey(key);
        }
    }

    protected void OpenDoor()
    {
        AudioManager.instance.PlayEffect("OpenDoor");
        MapManager.Instance().RemoveGrid(x,y,floorNumber);
        // Fades out over 0.5 s and then removes the renderer. The grid cell is freed straight
        // away, before the fade finishes.
        DG.Tweening.DOTweenModuleSprite.DOColor(go.GetComponent<UnityEngine.SpriteRenderer>(), UnityEngine.Color.clear, 0.5f)
            .OnComplete(() => { UnityEngine.Object.Destroy(go.GetComponent<UnityEngine.SpriteRenderer>()); });
    }

    /// <summary>
    /// 不包含开门音乐播放
    /// </summary>
    /// <param name="id"></param>
    private void OpenDoorWithOutAudio(int id)
    {
        go.GetComponent<UnityEngine.SpriteRenderer>().sprite = ResourceManager.LoadAsset<UnityEngine.Sprite>("MapGrid/", "MapGrid0");
    }
}
