/*
 * Battle window that opens on the FightStart event. It shows the player's and monster's stats, the
 * monster's skill and picture, and plays pooled attack effects and floating damage text over the
 * two portraits. Both pools hand out objects that come back when their work ends: the text after
 * its rise tween, the effects through SaveEffect. Hiding waits for a shrink tween, so the window
 * closes with an animation.
 */
using DataClass;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
public class WndFight : ViewBase
{
    /// <summary>
    /// 效果池-这里面存的是攻击效果
    /// </summary>
    public GameObjectPool effectPool;
    /// <summary>
    /// 玩家图片效果点
    /// </summary>
    public RectTransform playerImage;
    /// <summary>
    /// 伤害显示类
    /// </summary>
    GameObject hurtPrefab;
    /// <summary>
    ///  战斗窗口内容
    /// </summary>
    Transform content;

    public RectTransform monsterImage;

    /// <summary>
    /// 伤害池
    /// </summary>
    GameObjectPool hurtPool;

    public override void Init()
    {
        base.Init();
        layer = GameLayer.UI;

        // Registered in Init so the window can open itself when the event fires. The event
        // argument must be a Monster.
        EventManager.RegistEvent(EventType.FightStart, ShowFighterInfo);
    }

    public override void OnFirstOpen()
    {
        base.OnFirstOpen();
        // 初始化伤害显示的池
        hurtPrefab = GetChild<Text>("hurt").gameObject;
        // The hidden text is only a template; OnIns parents each new clone under this window and
        // resets it to unit scale.
        hurtPrefab.SetActive(false);
        hurtPool = new GameObjectPool(hurtPrefab, null, null);
        hurtPool.SetOnInst(OnIns);

        playerImage = childGoDic["playerPic"].GetComponent<RectTransform>();
        content = childGoDic["content"].transform;
        monsterImage = childGoDic["enemyPic"].GetComponent<RectTransform>();
        // 给怪物图片加动画脚本
        monsterImage.gameObject.AddComponent<MyUIAnimation>();
        // The attack effect prefab comes from the effect path, and each clone gets an OnEffectStop
        // component when it is created.
        GameObject go = ResourceManager.LoadAsset<GameObject>(ConstConfig.EffectPath, "Attack");
        effectPool = new GameObjectPool(go, null, null);
        effectPool.SetOnInst((GameObject gameOb) =>
        {
            // 创建的时候加挂脚本，来当攻击效果播完时将其设置为false
            gameOb.AddComponent<OnEffectStop>();
        });
        // 设置退出按钮
        UIUtil.SetUIOnClick(childGoDic["escape"].gameObject, (g) =>
        {
            FightManager.Instance().EndFight();
        });
    }
    /// <summary>
    /// 攻击效果使用完毕后的存回
    /// </summary>
    /// <param name="go"></param>
    public void SaveEffect(GameObject go)
    {
        // Deactivated before storing, so a reused object stays hidden until ShowEffect turns it
        // on.
        go.SetActive(false);
        effectPool.SaveOject(go);
    }
    public override void SetVisible(bool value)
    {
        // Hiding shrinks the content to 5 percent over 0.3 seconds and only then hides the window;
        // showing happens at once.
        if (!value)
        {
            content.DOScale(Vector3.one * 0.05f, 0.3f).OnComplete(OnSetVisibleFalse);
        }
        if (value)
            base.SetVisible(value);
    }
    void OnSetVisibleFalse()
    {
        base.SetVisible(false);
        // The scale is restored after hiding so the next opening shows the content at full size.
        content.localScale = Vector3.one;
    }
    /// <summary>
    /// 显示战斗时左边战斗图片的攻击效果
    /// </summary>
    public void ShowEffect(RectTransform rect)
    {
        if (rect == null) {Debug.Log("null"); } 
        GameObject go = effectPool.GetObject();  //显示攻击效果
        go.SetActive(true);
        // The effect is a world object. The UI element's position is turned into a screen point
        // with the main camera, then back into a world point 10 units in front of that camera,
        // which places the effect over the portrait.
        Vector2 screenPos = RectTransformUtility.WorldToScreenPoint(Camera.main, rect.position);
        Vector3 worldPos = Camera.main.ScreenToWorldPoint(new Vector3(screenPos.x, screenPos.y, 10));
        go.transform.position = worldPos;
    }
    public void ShowMonsterEffect()
    {
        ShowEffect(monsterImage);
    }
    public void ShowPlayerEffect()
    {
        ShowEffect(playerImage);
    }
    /// <summary>
    /// 打开战斗窗口并显示双方信息
    /// </summary>
    /// <param name="monsterOb"></param>
    public void ShowFighterInfo(object monsterOb)
    {
        SetVisible(true);
        FightData player = PlayerControl.instance.fightData;
        Monster data = monsterOb as Monster;
        // The portrait animation is set up from the monster id, and the sprite below is loaded by
        // the same id as mapGrid{id}.
        monsterImage.gameObject.GetComponent<MyUIAnimation>().InitSprite(data.id);
        // 显示技能描述
        if (data.data.skillId != 0)
        {
            string skillName = ConfigSkillManager.Instance().allDatas[data.data.skillId].name;
            string skillDesc = ConfigSkillManager.Instance().allDatas[data.data.skillId].desc;
            GetChild<Text>("skill").text = skillName + ":" + skillDesc;
        }
        else
        {
            GetChild<Text>("skill").text = "技能无";
        }
        // 设置怪物属性
        FightData monster = data.data;
        UpdatePlayerHpView();
        UpdateMonsterHpView(monster);
        UpdateMonsterInfo(monster);
        UpdateMonsterName(monster);
        // 设置图片
        GetChild<Image>("enemyPic").sprite = ResourceManager.LoadAsset<Sprite>(ConstConfig.MapGridPath, string.Format("mapGrid{0}", data.id));
        UpdatePlayerView();
    }
    public void UpdatePlayerView()
    {
        FightData player = PlayerControl.instance.fightData;
        GetChild<Text>("playerAttack").text = player.attack.ToString();
        GetChild<Text>("playerDefence").text = player.defence.ToString();
        GetChild<Text>("playerSpeed").text = player.speed.ToString();
    }
    public void UpdatePlayerHpView()
    {
        FightData player = PlayerControl.instance.fightData;
        GetChild<Text>("playerHp").text = player.hp.ToString();
    }
    public void UpdateMonsterHpView(FightData monster)
    {
        GetChild<Text>("enemyHp").text = monster.hp.ToString();
    }
    public void UpdateMonsterName(FightData monster)
    {
        GetChild<Text>("name").text = monster.name;
    }
    public void UpdateMonsterAttack(FightData monster)
    {
        GetChild<Text>("enemyAttack").text = monster.attack.ToString();
    }
    public void UpdateMonsterDefence(FightData monster)
    {
        GetChild<Text>("enemyDefence").text = monster.defence.ToString();
    }
    public void UpdateMonsterSpeed(FightData monster)
    {
        GetChild<Text>("enemySpeed").text = monster.speed.ToString();
    }
    public void UpdateMonsterInfo(FightData data)
    {
        UpdateMonsterSpeed(data);
        UpdateMonsterDefence(data);
        UpdateMonsterAttack(data);
    }
    /// <summary>
    /// 显示图片上方的伤害值动画
    /// </summary>
    /// <param name="trans"></param>
    /// <param name="value"></param>
    public void ShowHurtView(Transform trans, int value)
    {
        AudioManager.instance.PlayEffect(ConstConfig.AttackMusic);
        // Damage numbers play the attack sound and use the red overload at scale 1, rising 100
        // units.
        ShowFightInfoView(trans, value.ToString(), 1, 100);
    }
    public void ShowMonsterFightInfoView(string value, float scale=1)
    {
        ShowFightInfoView(monsterImage, value, scale);
    }
    public void ShowPlayerFightInfoView(string value,Color color,float scale = 1,float high = 100)
    {
        ShowFightInfoView(playerImage, value, color, scale, high);
    }
    public void ShowMonsterFightInfoView(string value, Color color, float scale = 1)
    {
        ShowFightInfoView(monsterImage, value, color, scale);
    }
    /// <summary>
    /// 显示图片上方的伤害值动画
    /// </summary>
    /// <param name="trans"></param>
    /// <param name="value"></param>
    public void ShowFightInfoView(Transform trans, string value,float scale = 1,float high = 100)
    {
        // The pooled text is placed on the target, shown, and raised by high in anchored Y over
        // one second, then hidden and returned to the pool. This overload always uses red; the one
        // below takes the colour as a parameter.
        GameObject go = hurtPool.GetObject();
        go.transform.position = trans.position;
        Text text = go.GetComponent<Text>();
        text.color = Color.red;
        text.text = value;
        go.transform.localScale = Vector3.one * scale;
        go.SetActive(true);
        RectTransform goRect = go.transform as RectTransform;
        goRect.DOAnchorPosY(goRect.anchoredPosition.y + high, 1).OnComplete(() => { OnMoveEnd(go);});
    }
    /// <summary>
    /// Same steps as the overload above, with the caller's colour instead of red.
    /// </summary>
    public void ShowFightInfoView(Transform trans, string value,Color color, float scale = 1, float high = 100)
    {
        GameObject go = hurtPool.GetObject();
        go.transform.position = trans.position;
        Text text = go.GetComponent<Text>();
        text.color = color;
        text.text = value;
        go.transform.localScale = Vector3.one * scale;
        go.SetActive(true);
        RectTransform goRect = go.transform as RectTransform;
        goRect.DOAnchorPosY(goRect.anchoredPosition.y + high, 1).OnComplete(() => { OnMoveEnd(go); });
    }
    void OnMoveEnd(GameObject go)
    {
        go.SetActive(false);
        hurtPool.SaveOject(go);
    }
    void OnIns(GameObject go)
    {
        // Parented to the window's rect so the pooled text draws inside this UI, with its scale
        // reset to one under the new parent.
        go.transform.SetParent(rect);
        go.transform.localScale = Vector3.one;
    }
}
