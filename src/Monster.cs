/*
 * Monster with its own FightData and two reward amounts, loaded from the monster config for its
 * id. BeInteractive refuses the fight when the player's attack cannot exceed its defence or one
 * hit would take all the player's HP; otherwise it starts the fight through FightManager.
 */
using System;

/// <summary>
/// 怪物类
/// </summary>
public class Monster : IInteractive
{
    public FightData data;
    public int money1;
    public int money2;

    public event Action<Monster> onDie;

    public override void Init(int id)
    {
        base.Init(id);
        InitData(id);
    }

    public override void SetGo(UnityEngine.GameObject go)
    {
        base.SetGo(go);
        // Adds the animation for this id, then sortingOrder 1 draws the monster above order-0
        // sprites.
        go.AddComponent<MyAnimation>().InitSprite(this.id);
        go.GetComponent<UnityEngine.SpriteRenderer>().sortingOrder = 1;
    }

    void InitData(int id)
    {
        data = new FightData();
        var config = DataClass.ConfigMonsterManager.Instance().allDatas[id];
        data.attack = config.attack;
        data.defence = config.defence;
        data.hp = config.hp;
        data.speed = config.speed;
        data.name = config.name;
        data.skillId = config.skill;
        // Skill id 0 means no skill; otherwise the skill is built and bound to this data.
        if (data.skillId != 0)
        {
            data.skill = ISkill.CreatSkill(data.skillId);
            data.skill.SetOwner(data);
        }
        money1 = config.money1;
        money2 = config.money2;
    }

    public override void BeInteractive()
    {
        if (PlayerControl.instance.fightData.attack <= data.defence)
        {
            ViewManager.Get<WndTips>().ShowTips("怪物嘲笑你连他的防御都破不了，赶紧去提升下攻击力吧！");
            return;
        }

        // Example: monster attack 30, player defence 10 and player HP 20 give 20 >= 20, so the
        // fight is refused.
        if (data.attack - PlayerControl.instance.fightData.defence >= PlayerControl.instance.fightData.hp)
        {
            ViewManager.Get<WndTips>().ShowTips("你会被怪物一击秒杀,赶紧去练练吧");
            return;
        }

        FightManager.Instance().StartFight(PlayerControl.instance.fightData, this);
    }

    public void OnDie()
    {
        if (onDie != null)
        {
            onDie(this);
        }
        UnityEngine.Object.Destroy(go.GetComponent<MyAnimation>());
    }
}
