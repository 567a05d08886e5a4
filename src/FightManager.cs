/*
 * Runs a real-time fight between the player's FightData and a monster's. StartFight sets each
 * side's attack interval from its speed, backs up the monster's stats and subscribes Update to the
 * per-frame event. Update advances two timers and lets a side attack once its timer passes its
 * interval. A monster death leads to MonsterDie and FightEnd, and a player death leads to
 * PlayerDie; both paths unsubscribe Update, and EndFight restores the backed-up monster stats.
 */
using UnityEngine;

/// <summary>
/// 战斗管理器
/// </summary>
public class FightManager : SingleClass<FightManager>
{
    private WndFight wndFight;

    //战斗双方
    private FightData fighter1;
    private FightData fighter2;

    //初始化完成备份怪物数据,因为玩家跟怪物的数据都是同一个引用,战斗后怪物的数据被改变了
    private int monsterHp;
    private int monsterAttack;
    private int monsterDefence;
    private int monsterSpeed;

    //战斗的怪物
    private Monster monster;

    //攻击时间
    private float time1;
    private float time2;

    /// <summary>
    /// Seconds since each side last attacked, reset to 0 after its attack.
    /// </summary>
    private float currentTime1;
    private float currentTime2;

    protected override void Init()
    {
        base.Init();
        wndFight = ViewManager.Get<WndFight>();
    }

    /// <summary>
    /// 开始战斗
    /// </summary>
    /// <param name="fighter1"></param>
    /// <param name="monster">怪物</param>
    public void StartFight(FightData fighter1, Monster monster)
    {
        // An arrow held into the monster calls this again while the fight window is open.
        if (wndFight.isActive)
            return;
        this.fighter1 = fighter1;
        fighter2 = monster.data;

        // The timers start at 0, so the first blows land one interval in; speed 5 gives an attack
        // every 2 seconds.
        time1 = GetSpeedTime(fighter1.speed);
        time2 = GetSpeedTime(fighter2.speed);
        currentTime1 = currentTime2 = 0;

        //备份怪物信息
        monsterAttack = fighter2.attack;
        monsterHp = fighter2.hp;
        monsterSpeed = fighter2.speed;
        monsterDefence = fighter2.defence;

        this.monster = monster;


        //战斗开始时先执行技能
        monster.data.skill?.UseSkill();

        //执行战斗开始事件
        EventManager.ExecuteEvent(EventType.FightStart, monster);

        //战斗开始更新战斗信息
        EventManager.RegistEvent(EventType.Update, Update);
    }

    public static float GetSpeedTime(int speed)
    {
        return 10f / speed;
    }

    //攻击后的更新
    public void AttackPlayerView(int value)
    {
        wndFight.ShowPlayerEffect();
        wndFight.ShowHurtView(wndFight.playerImage, value);
        wndFight.UpdatePlayerHpView();
    }

    // 怪物每秒攻击
    public void AttackPlayer(bool needInvoke = true)
    {
        // needInvoke is passed through to Attack, and the returned damage is what the hurt view
        // shows.
        int currentValue = fighter2.Attack(fighter1, needInvoke);
        currentTime2 = 0; //重置计时器

        AttackPlayerView(currentValue);

        //如果玩家生命小于0
        if (fighter1.hp <= 0)
        {
            PlayerDie();
        }
    }

    private void Update(object ob)
    {
        // Both timers follow frame time, and any overshoot past an interval is dropped when a
        // timer resets.
        currentTime1 += Time.deltaTime;
        currentTime2 += Time.deltaTime;


        if (currentTime1 > time1)
        {
            wndFight.ShowMonsterEffect();
            int currentValue = fighter1.Attack(fighter2,true);
            currentTime1 = 0;
            wndFight.ShowHurtView(wndFight.monsterImage, currentValue);
            wndFight.UpdateMonsterHpView(fighter2);
            // Returning here skips the monster's attack check, so a killed monster cannot strike
            // in the same frame.
            if (fighter2.hp <= 0)
            {
                MonsterDie();
                FightEnd();
                return;
            }
        }
        if (currentTime2 > time2)
        {
            AttackPlayer();
        }
    }

    void MonsterDie()
    {
        // Shows the empty grid sprite, frees the map cell and drops the monster from its floor's
        // list, then pays money1 through SetMoney1 and money2 through AddExe.
        monster.go.GetComponent<SpriteRenderer>().sprite = ResourceManager.LoadAsset<Sprite>(ConstConfig.MapGridPath, "MapGrid0");

        MapManager.Instance().RemoveGrid(monster.x,monster.y,monster.floorNumber);
        MapManager.Instance().monsters[monster.floorNumber].Remove(monster);
        PlayerControl.instance.playerData.SetMoney1(monster.money1);
        PlayerControl.instance.playerData.AddExe(monster.money2);
        monster.OnDie();
    }


    public void PlayerDie()
    {
        AudioManager.instance.PlayBGM(ConstConfig.FightDefeatBgm);
        ViewManager.Get<WndFight>().SetVisible(false);
        EventManager.UnRegistEvent(EventType.Update, Update);
        ViewManager.Get<WndDefeat>().SetVisible(true);
    }

    //战斗正常结束
    void FightEnd()
    {
        // Update stops at once, the fight window closes after 0.5 seconds and the victory tip
        // shows after 0.6.
        TimeManager.RegistOneTime(ShowViectorInfo, 0.6f);
        ViewManager.Get<WndPlayerData>().UpdateHpView();
        EventManager.UnRegistEvent(EventType.Update, Update);
        EventManager.ExecuteEvent(EventType.FightEnd, null);
        TimeManager.RegistOneTime((id) => { ViewManager.Get<WndFight>().SetVisible(false); }, 0.5f);
    }


    void ShowViectorInfo(int id)
    {
        ViewManager.Get<WndTips>().ShowTips("战斗胜利!\n获得<color=#F4FF02>【金币】</color>" + monster.money1.ToString() + "\n获得<color=#3DD900>【经验】</color>" + monster.money2.ToString());
    }

    public static int GetFightValue(Monster monster)
    {
        FightData player = PlayerControl.instance.fightData;
        // Estimated total damage the player takes: 0 if the monster cannot get past the player's
        // defence, 999999 if the player cannot get past the monster's.
        int monsterHurt = monster.data.attack - player.defence;

        if (monsterHurt < 0) return 0;
        // Example: monster hp 50, playerHurt 10 and equal speeds give (50/10 + 1) * 1 = 6 hits;
        // with monsterHurt 4 the result is 24.
        int playerHurt = player.attack - monster.data.defence;
        if (playerHurt <= 0) return 999999;

        // monster.data.hp / playerHurt is integer division, which is why the +1 is added.
        float monsterHits = (monster.data.hp / playerHurt + 1) * GetSpeedTime(player.speed) / GetSpeedTime(monster.data.speed);
        // monsterHits is truncated to an int before the multiply.
        return (int)monsterHits * monsterHurt;
    }

    /// <summary>
    /// 无论战斗是否结束都会调用防止异常操作
    /// </summary>
    public void EndFight()
    {
        // Restores the monster first, then updates the HP view, unsubscribes Update and hides the
        // window; FightEnd listeners are deleted rather than run.
        BackMonsterData();
        ViewManager.Get<WndPlayerData>().UpdateHpView();
        EventManager.UnRegistEvent(EventType.Update, Update);
        ViewManager.Get<WndFight>().SetVisible(false);

        if (EventManager.HasEvent(EventType.FightEnd))
            EventManager.DeleteEvent(EventType.FightEnd);
    }

    /// <summary>
    /// 还原怪物数据
    /// </summary>
    void BackMonsterData()
    {
        // Writes back the values saved in StartFight.
        fighter2.attack = monsterAttack;
        fighter2.hp = monsterHp;
        fighter2.speed = monsterSpeed;
        fighter2.defence = monsterDefence;
        // The skill adds its handlers again at the next fight.
        fighter2.afterAttack = null;
        fighter2.afterGetHurt = null;
    }
}
