/*
 * Drives fights through the Game helper, which loads the Main scene once and feeds the Player's
 * commands, and checks damage, fight value, skill and level-up rules directly on FightData,
 * Monster, FightManager and PlayerData. All tests but DamageRules begin with Game.NewGame to reset
 * the hero. The scene and the game's singletons persist between tests, so any fight started
 * through FightManager is ended before the test returns. MakeMonster and Use build a monster or a
 * bound skill that stands on no map cell, so rules can be checked without walking anywhere.
 */
using MySkill;
using Xunit;

/// <summary>Jobs 6-9: fights, monster skills, level up, defeat; and the rules they rest on.</summary>
public class FightTests
{
    /// <summary>
    /// Init with the id fills the monster's data, which the fight value and skill tests then read
    /// or change.
    /// </summary>
    private static Monster MakeMonster(int id)
    {
        Monster monster = new Monster();
        monster.Init(id);
        return monster;
    }

    [Fact]
    public void FightIsWonForGoldAndExp()
    {
        Game.NewGame();
        // Goto asserts the hero reached floor 1 at 9,3; one step up meets the monster at 8,3, the
        // cell whose tile is later expected to become 0.
        Game.Goto(1, 9, 3);
        Game.Do("press up", "release up");
        Assert.True(ViewManager.Get<WndFight>().isActive);
        Assert.Equal("塞克洛托尔星怪", Game.TextOf("content/name"));
        bool seen = false;
        // Each show runs a frame. The loop polls up to 200 times while the fight window is open
        // and records whether a hurt label reading 18 appeared on any of those frames.
        for (int i = 0; i < 200 && ViewManager.Get<WndFight>().isActive; i++)
        {
            seen |= Game.Do("show").Contains("WndFight/hurt(Clone): 18");
        }
        Assert.True(seen);
        Game.Do("wait 0.2");
        // Money1 rises to 1, and money2 reads exp over the level-2 target of 150 that
        // GetTargetExe(1) gives.
        Assert.Equal(("0", "1", "1/150"), (Game.Tile(8, 3), Game.TextOf("money1"), Game.TextOf("money2")));
        Assert.Contains("战斗胜利", Game.TextOf("WndTips/text"));
        Assert.False(ViewManager.Get<WndFight>().isActive);
        // The hurt effects are kept in the window's pool rather than destroyed, and every pooled
        // one is inactive once the fight is over.
        Assert.True(ViewManager.Get<WndFight>().effectPool.pool.Count > 0);
        Assert.All(ViewManager.Get<WndFight>().effectPool.pool, e => Assert.False(e.activeSelf));
        Game.NewGame();
        Game.Goto(1, 9, 3);
        // Holding up through the whole fight still yields only one fight's reward of 1 gold and 1
        // exp.
        Game.Do("press up", "wait 2.2", "release up", "wait 1");
        Assert.Equal(("1", "1/150"), (Game.TextOf("money1"), Game.TextOf("money2")));
    }

    [Fact]
    public void FightIsRefusedOrEscaped()
    {
        Game.NewGame();
        Game.Goto(15, 9, 3);
        // On floor 15 the monster above 9,3 is refused, so a tip appears and no fight window
        // opens.
        Game.Do("press up", "release up");
        Assert.False(ViewManager.Get<WndFight>().isActive);
        Assert.Contains("破不了", Game.TextOf("WndTips/text"));
        Game.Goto(1, 9, 9);
        // Monster 101 at 8,9 has a fight value of 4 × 12 = 48, more than hp 12, so the press gives
        // a warning tip.
        Game.Hero.fightData.hp = 12;
        Game.Do("press up", "release up");
        Assert.Contains("一击秒杀", Game.TextOf("WndTips/text"));
        Game.Hero.fightData.hp = 1200;
        Game.Do("press up", "release up", "wait 1.1");
        // After 1.1 s the monster's 40 hp has taken one or two hits of 18 − 4 = 14, giving 26 or
        // 12.
        Assert.Contains(Game.TextOf("enemyHp"), new[] { "26", "12" });
        Game.Do("click escape", "wait 0.4");
        Assert.False(ViewManager.Get<WndFight>().isActive);
        Monster monster = (Monster)MapManager.Instance().GetGrid(8, 9, 1);
        // Escaping closes the window, restores the monster's hp to its full 40 and leaves it on
        // its cell.
        Assert.Equal((40, "101"), (monster.data.hp, Game.Tile(8, 9)));
        int hp = Game.Hero.fightData.hp;
        // The monster strikes about every 0.667 s, so no hit has landed by 0.6 s and one has by
        // 0.7 s. By 3 s it dies after four hits in all, matching the fight value.
        Game.Do("press up", "release up", "wait 0.6");
        Assert.Equal(hp, Game.Hero.fightData.hp);
        Game.Do("wait 0.1");
        int hit = hp - Game.Hero.fightData.hp;
        Game.Do("wait 3");
        Assert.Equal((hp - 4 * hit, "0"), (Game.Hero.fightData.hp, Game.Tile(8, 9)));
    }

    [Fact]
    public void TapOnTheMapDuringAFightGoesToTheFightWindow()
    {
        Game.NewGame();
        Game.Goto(1, 9, 3);
        // The tap on 11,3 comes while the fight window is open and does not move the hero off 9,3.
        Game.Do("press up", "release up", "tap 11 3", "wait 1");
        Assert.Equal((9, 3), (Game.Hero.currentX, Game.Hero.currentY));
    }

    [Fact]
    public void LevelUpGivesTheProfessionBonusAndTheSpriteRises()
    {
        Game.NewGame("游侠");
        // Seven GM AddExe sends leave this profession at level 1, and the eighth reaches level 2.
        for (int i = 0; i < 7; i++)
        {
            Game.Do("send GM AddExe");
        }
        Assert.Equal("LV:1", Game.TextOf("level"));
        Game.Do("send GM AddExe");
        // With base 1200/18/3/10 and this profession's bonus 600/6/4/2, level 2 gives hp 1200 +
        // 300, attack 18 + 3, defence 3 + 2 and speed 10 + 2. So hp, attack and defence get half
        // their bonus here, while speed gets the full bonus.
        Assert.Equal(("LV:2", "1500", "21", "5", "12"), (Game.TextOf("level"), Game.TextOf("WndPlayerData/hp"), Game.TextOf("WndPlayerData/attack"), Game.TextOf("WndPlayerData/defence"), Game.TextOf("WndPlayerData/speed")));
        // The level_up child is shown and rises: at 1.5 s it is active and above 0.2, and by 3.1 s
        // it is hidden again.
        UnityEngine.Transform sprite = Game.Hero.transform.Find("level_up");
        Game.Do("wait 1.5");
        Assert.True(sprite.gameObject.activeSelf && sprite.localPosition.y > 0.2f);
        Game.Do("wait 1.6");
        Assert.False(sprite.gameObject.activeSelf);
    }

    [Fact]
    public void DefeatShowsItsScreenAndAClickGoesToTheTitle()
    {
        Game.NewGame();
        Game.Goto(1, 9, 3);
        // At hp 6 the fight against the monster at 8,3 ends in defeat within 2 s, switching the
        // music.
        Game.Hero.fightData.hp = 6;
        Game.Do("press up", "release up", "wait 2");
        Assert.True(ViewManager.Get<WndDefeat>().isActive);
        Assert.Equal("FightDefeat", AudioManager.instance.bgm.clip.name);
        // Any tap on the defeat screen returns to the title and hides the in-game windows.
        Game.Do("tap 5 5");
        Assert.True(ViewManager.Get<WndGameStart>().isActive);
        Assert.False(ViewManager.Get<WndDefeat>().isActive || ViewManager.Get<WndInput>().isActive || ViewManager.Get<WndPlayerData>().isActive);
    }

    [Fact]
    public void FightValueAndSpeedTime()
    {
        Game.NewGame();
        Monster weak = MakeMonster(100);
        // Attack 2 cannot get past the new hero's defence 3, so this monster costs nothing.
        weak.data.attack = 2;
        Assert.Equal(0, FightManager.GetFightValue(weak));
        // Monster 117 yields 999999 rather than a computed damage total.
        Assert.Equal(999999, FightManager.GetFightValue(MakeMonster(117)));
        // 101: 40 hp / (18 - 4) + 1 = 3 hits, 1 s against 0.667 s a hit, 12 damage a hit
        Assert.Equal(4 * 12, FightManager.GetFightValue(MakeMonster(101)));
        // At speed 20 a turn takes 0.5 s.
        Assert.Equal(0.5f, FightManager.GetSpeedTime(20));
    }

    [Fact]
    public void DamageRules()
    {
        FightData a = new FightData { attack = 10, hp = 100 };
        FightData b = new FightData { defence = 4, hp = 100 };
        int hurtSeen = -1;
        b.afterGetHurt += (o, v) => hurtSeen = v;
        // Damage is attack minus defence, 10 − 4 = 6: it is taken from hp (100 → 94), returned,
        // and passed to afterGetHurt.
        Assert.Equal((6, 94, 6), (a.Attack(b), b.hp, hurtSeen));
        b.defence = 12;
        hurtSeen = -1;
        // With defence 12 above attack 10 the damage is 0 rather than negative, hp stays put, and
        // afterGetHurt is not raised, so hurtSeen keeps −1.
        Assert.Equal((0, 94, -1), (a.Attack(b), b.hp, hurtSeen));
        // OutHurtAllAtack ignores defence and deals the whole attack of 10, bringing hp from 94 to
        // 84.
        a.outHurtFunc = FightData.OutHurtAllAtack;
        Assert.Equal(10, a.Attack(b));
        a.outHurtFunc = FightData.OutHurtOnly1;
        b.getHurtFunc = FightData.GetHurtOnly0;
        // With OutHurtOnly1 against GetHurtOnly0 the hit deals 0 and hp stays 84. Unlike the
        // defence case, afterGetHurt is still raised, with 0.
        Assert.Equal((0, 84, 0), (a.Attack(b), b.hp, hurtSeen));
    }

    [Fact]
    public void SkillsOnFightStartAndEnd()
    {
        Game.NewGame();
        Monster first = MakeMonster(118);
        FightManager.Instance().StartFight(Game.Hero.fightData, first);
        // Monster 118 acts as the fight starts: 1200 − (350 − 3) = 853.
        Assert.Equal(1200 - (350 - 3), Game.Hero.fightData.hp);
        FightManager.Instance().EndFight();
        // Waits between ending one fight and starting the next, as SkillsAfterAttack also does.
        Game.Do("wait 0.3");
        Monster strong = MakeMonster(108);
        FightManager.Instance().StartFight(Game.Hero.fightData, strong);
        // Monster 108 gains 9 attack (60 → 69) only for the fight, and EndFight takes it back.
        Assert.Equal(60 + 9, strong.data.attack);
        FightManager.Instance().EndFight();
        Assert.Equal(60, strong.data.attack);
        Game.Do("wait 0.5");
        Game.Hero.fightData.hp = 1000;
        ISkill boom = ISkill.CreatSkill(11);
        boom.SetOwner(new FightData());
        boom.UseSkill();
        EventManager.ExecuteEvent(EventType.FightEnd);
        EventManager.ExecuteEvent(EventType.FightEnd);
        // Skill 11 has a bare owner that is in no fight, yet two FightEnd events together take 300
        // from the hero's 1000.
        Assert.Equal(700, Game.Hero.fightData.hp);
    }

    [Fact]
    public void SkillsThatChangeDamage()
    {
        Game.NewGame();
        FightData hero = new FightData { attack = 50, defence = 10, hp = 1000 };
        FightData owner = new FightData { attack = 30, defence = 20, hp = 100 };
        Use(2, owner);
        // Skill 2 lets the owner deal its full 30 past the hero's defence 10, where 30 − 10 would
        // give 20.
        Assert.Equal(30, owner.Attack(hero));
        Use(3, owner);
        // Skill 3 cuts what the owner takes to 1, where 50 − 20 would give 30.
        Assert.Equal(1, hero.Attack(owner));
        Use(14, owner);
        Assert.Equal(0, hero.Attack(owner));
        Game.Do("wait 2.1");
        // Skill 14 brings the damage to 0. After 2.1 s the hit is back to 50 − 20 = 30, so neither
        // reduction applies then.
        Assert.Equal(30, hero.Attack(owner));
    }

    [Fact]
    public void SkillsAfterAttack()
    {
        Game.NewGame();
        Monster twice = MakeMonster(102);
        // The second fight with the same monster comes after an escape.
        foreach ((Monster monster, string wait, int hurt) in new[] { (twice, "wait 0.25", 2 * 17), (twice, "wait 0.25", 2 * 17), (MakeMonster(105), "wait 0.45", 3 * 32) })
        {
            FightManager.Instance().StartFight(Game.Hero.fightData, monster);
            // Hp is set after StartFight so the check measures only the attack that follows.
            Game.Hero.fightData.hp = 1200;
            FightManager.Instance().AttackPlayer();
            Game.Do(wait);
            Assert.Equal(1200 - hurt, Game.Hero.fightData.hp);
            FightManager.Instance().EndFight();
            Game.Do("wait 0.3");
        }
        FightData hero = new FightData { attack = 50, defence = 10, hp = 1000 };
        FightData owner = new FightData { attack = 30, defence = 20, hp = 100 };
        Use(6, owner).Attack(hero);
        // Skill 6 heals the owner after it attacks (100 → 110), and the fight window's enemyHp
        // text shows the new value.
        Assert.Equal((110, "110"), (owner.hp, ViewManager.Get<WndFight>().GetChild<UnityEngine.UI.Text>("enemyHp").text));
        // Clearing afterAttack drops the previous skill's handler, so each later check sees one
        // skill only.
        owner.afterAttack = null;
        Use(9, owner).Attack(hero);
        // Skill 9 adds 20 hp after attacking (110 → 130).
        Assert.Equal(130, owner.hp);
        owner.afterAttack = null;
        Use(7, owner).Attack(hero);
        // Skill 7 adds 1 attack per attack.
        Assert.Equal(31, owner.attack);
        owner.afterAttack = null;
        Use(8, owner).Attack(hero);
        // Skill 8 costs 5% of hp after attacking: (int)(130 × 0.95) = 123.
        Assert.Equal((int)(130 * 0.95f), owner.hp);
    }

    [Fact]
    public void SkillsAfterBeingHurt()
    {
        Game.NewGame();
        FightData hero = new FightData { attack = 50, defence = 10, hp = 1000 };
        FightData owner = new FightData { attack = 30, defence = 20, hp = 300 };
        Use(12, owner);
        hero.Attack(owner);
        // At hp 300 a hit of 50 − 20 = 30 leaves skill 12's owner at attack 30.
        Assert.Equal(30, owner.attack);
        owner.hp = 50;
        hero.Attack(owner);
        // From hp 50 the same hit doubles the attack to 60.
        Assert.Equal(60, owner.attack);
        FightManager.Instance().StartFight(Game.Hero.fightData, MakeMonster(100));
        FightData mirror = new FightData { hp = 1000 };
        Use(13, mirror);
        Game.Hero.fightData.Attack(mirror);
        // Skill 13 sends back half of what its owner takes. The new hero's 18 attack meets defence
        // 0, so the hero loses 9.
        Assert.Equal(1200 - 9, Game.Hero.fightData.hp);
        FightManager.Instance().EndFight();
    }

    [Fact]
    public void LevelUpBonusForEachProfession()
    {
        // Targets are per level: 150 to leave level 1, then 300, then 500.
        Assert.Equal((150, 300, 500), (PlayerData.GetTargetExe(1), PlayerData.GetTargetExe(2), PlayerData.GetTargetExe(3)));
        // Each tuple is a profession and its per-level bonus to hp, attack, defence and speed.
        foreach ((string name, int hp, int attack, int defence, int speed) in new[] { ("剑士", 800, 8, 4, 1), ("骑士", 900, 4, 8, 1), ("游侠", 600, 6, 4, 2) })
        {
            Game.NewGame(name);
            Game.Hero.playerData.AddExe(150);
            Game.Hero.playerData.AddExe(300);
            FightData f = Game.Hero.fightData;
            // 150 then 300 exp meet the first two targets exactly, giving level 3. From bases
            // 1200/18/3/10, hp, attack and defence gain half the bonus and then the full bonus,
            // while speed gains its bonus twice. For the first profession, hp is 1200 + 400 + 800
            // = 2400.
            Assert.Equal((3, 1200 + hp / 2 + hp, 18 + attack / 2 + attack, 3 + defence / 2 + defence, 10 + 2 * speed), (Game.Hero.playerData.level, f.hp, f.attack, f.defence, f.speed));
        }
    }

    /// <summary>
    /// Creates the skill by id and binds it to the owner before UseSkill. The owner is returned so
    /// a test can chain Attack on it.
    /// </summary>
    private static FightData Use(int skillId, FightData owner)
    {
        ISkill skill = ISkill.CreatSkill(skillId);
        skill.SetOwner(owner);
        skill.UseSkill();
        return owner;
    }
}
