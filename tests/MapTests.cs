/*
 * Walks the hero through keys, doors, items, shops, NPC talks and the ending, reading results back
 * from the tile ids and window texts that the Player shows. Every test starts with Game.NewGame.
 * Goto walks to a cell and asserts arrival, while Place sets the hero on a cell directly. Step
 * presses and releases one arrow, then waits 0.1 s.
 */
using System.Collections.Generic;
using MapItem;
using Xunit;

/// <summary>Jobs 10-14: keys and doors, items, shops, talks and the ending; and the rules they rest on.</summary>
public class MapTests
{
    private static void Step(string arrow)
    {
        Game.Do("press " + arrow, "release " + arrow, "wait 0.1");
    }

    [Fact]
    public void DoorOpensWithItsKey()
    {
        Game.NewGame();
        Game.Goto(1, 7, 6);
        Step("up");
        // A new game holds 3 of key 210 (DoorsTakeTheKeyOfTheirOwnColour reads that count), so 2
        // means the door at 6,6 took one. The door's cell is empty 0.5 s later.
        Assert.Equal("2", Game.TextOf("key210"));
        Game.Do("wait 0.5");
        Assert.Equal("0", Game.Tile(6, 6));
        Step("up");
        Step("up");
        Game.Do("tap 5 9", "wait 1.5");
        Step("up");
        // Walking on to 5,9 and stepping up picks up a key at 4,9, bringing the count back to 3
        // with its tip.
        Assert.Equal(("3", "获得一把钥匙"), (Game.TextOf("key210"), Game.TextOf("WndTips/text")));
    }

    [Fact]
    public void GuardDoorOpensWhenItsLastGuardDies()
    {
        Game.NewGame();
        Game.Goto(3, 7, 6);
        Step("up");
        // The door at 6,6 on floor 3 refuses while its guards stand.
        Assert.Equal("只有打败了门口守卫，此门才会打开", Game.TextOf("WndTips/text"));
        // Attack 100 lets each guard fight be won well within the 3 s waits.
        Game.Hero.fightData.attack = 100;
        Step("left");
        Game.Do("wait 3");
        // With only the left guard at 7,5 dead, the door (13) stays.
        Assert.Equal(("0", "13"), (Game.Tile(7, 5), Game.Tile(6, 6)));
        Step("right");
        Game.Do("wait 3");
        // Once the right guard at 7,7 dies, the door cell empties and the next step up moves the
        // hero to row 6.
        Assert.Equal(("0", "0"), (Game.Tile(7, 7), Game.Tile(6, 6)));
        Step("up");
        Assert.Equal(6, Game.Hero.currentX);
    }

    [Fact]
    public void DoorsTakeTheKeyOfTheirOwnColour()
    {
        Game.NewGame();
        Game.Hero.playerData.keys[211] = 0;
        Game.Place(8, 9, 5);
        Step("left");
        // Without a 211 key the door at 9,4 on floor 8 stays (tile 11), and the three 210 keys are
        // not spent on it.
        Assert.Equal(("11", 3), (Game.Tile(9, 4), Game.Hero.playerData.keys[210]));
        Game.Hero.playerData.AddKey(211);
        Step("left");
        Game.Do("wait 0.5");
        // One 211 key opens the door, and it is spent.
        Assert.Equal(("0", 0), (Game.Tile(9, 4), Game.Hero.playerData.keys[211]));
        Game.Place(12, 3, 4);
        Step("down");
        Assert.Equal(2, Game.Hero.playerData.keys[212]);
        Assert.False(Game.Hero.playerData.HasKey(211));
        // HasKey is false at 0, and ReduceKey at 0 keeps the count at 0 rather than going
        // negative.
        Game.Hero.playerData.ReduceKey(211);
        Assert.Equal(0, Game.Hero.playerData.keys[211]);
    }

    [Fact]
    public void PotionIsTakenWithItsTip()
    {
        Game.NewGame();
        Game.Goto(1, 7, 6);
        Step("up");
        Game.Do("wait 0.5", "tap 4 4", "wait 2");
        Step("left");
        // The potion at 4,3 adds 80 hp (1200 → 1280), and its cell empties.
        Assert.Equal(("1280", "0"), (Game.TextOf("WndPlayerData/hp"), Game.Tile(4, 3)));
        Assert.Equal("使用<color=red>恢复生命的药瓶</color>，生命值+80", Game.TextOf("WndTips/text"));
    }

    [Fact]
    public void OneTimeItemsTakeEffect()
    {
        Game.NewGame();
        PlayerData p = Game.Hero.playerData;
        FightData f = Game.Hero.fightData;
        // Each case is an item id, a getter for the stat it changes, and the expected gain. The
        // getters read the live objects, so one read before BeUse and one after measure the
        // change.
        var cases = new List<(int id, System.Func<int> value, int gain)>
        {
            (203, () => f.hp, 150), (204, () => f.hp, 250), (205, () => f.hp, 400),
            (206, () => f.attack, 1), (207, () => f.defence, 1), (208, () => f.speed, 1),
            (209, () => f.attack + f.defence + f.speed, 3), (220, () => f.attack, 20), (221, () => f.attack, 50),
            (222, () => f.defence, 30), (223, () => f.defence, 50), (224, () => f.speed, 10),
            (225, () => p.keys[210] + p.keys[211] + p.keys[212], 3), (228, () => f.attack, 10),
            (229, () => f.defence, 10), (231, () => p.money1, 250), (227, () => f.hp, 2000)
        };
        // Items are built off the map and used at once. Ids below 206 show an hp tip; the rest
        // show the one-time-item tip.
        foreach (var c in cases)
        {
            int before = c.value();
            Item item = (Item)MapManager.CreatMapItem(c.id);
            item.Init(c.id);
            item.BeUse();
            Assert.True(before + c.gain == c.value(), "item " + c.id);
            Assert.Contains(c.id < 206 ? "生命值+" : "获得一次性道具", Game.TextOf("WndTips/text"));
        }
        p.AddExe(40);
        Item exp = (Item)MapManager.CreatMapItem(230);
        exp.Init(230);
        exp.BeUse();
        // With 40 exp added first, item 230 takes the hero to level 2.
        Assert.Equal((2, 150), (p.level, p.money2));
    }

    [Fact]
    public void PermanentItemsAreUsedFromTheItemList()
    {
        Game.NewGame();
        Game.Place(4, 6, 5);
        Step("right");
        // Stepping right from 6,5 on floor 4 picks up the mirror item.
        Assert.Contains("照妖镜", Game.TextOf("WndTips/text"));
        Game.Do("click itemIcon(Clone)");
        string shown = Game.Do("show");
        Assert.Contains("infoItem(Clone)/infoBg/name: 红噬巨蠕虫", shown);
        Assert.Contains("infoItem(Clone)/infoBg/name: 白空鬼", shown);
        // Using it lists exactly two monsters, by name.
        Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(shown, "infoBg/name").Count);
        Game.Do("click WndMonsterInfo/closeBtn");
        Game.Place(8, 3, 10);
        Step("up");
        Game.Do("click itemIcon(Clone)");
        Assert.True(ViewManager.Get<WndChangeFloor>().isActive);
        Game.Do("click 3");
        // The shuttle item opens the floor window, and picking floor 3 puts the hero at 12,6
        // there.
        Assert.Equal((3, 12, 6), (Game.Hero.currentFloor, Game.Hero.currentX, Game.Hero.currentY));
        Game.Do("click WndChangeFloor/closeBtn", "wait 0.6");
        Assert.False(ViewManager.Get<WndChangeFloor>().isActive);
        // Raised stats let the floor 13 fights on the way to the third item end quickly.
        Game.Hero.fightData.attack = 500;
        Game.Hero.fightData.defence = 500;
        Game.Place(13, 5, 10);
        Step("left");
        Game.Do("wait 0.5");
        Step("left");
        Step("left");
        Game.Do("wait 2");
        Step("left");
        Step("down");
        // Three permanent items are now held, and the wall item is the third.
        Assert.Equal(3, Game.Hero.playerData.itemList.Count);
        Game.Hero.playerData.money1 = 50;
        Game.Do("click itemIcon(Clone)");
        // With no wall ahead, the item refuses and leaves the 50 gold untouched.
        Assert.Equal(("你的面前不是一堵墙，不能销毁", 50), (Game.TextOf("WndTips/text"), Game.Hero.playerData.money1));
        Step("left");
        Game.Do("click itemIcon(Clone)");
        // Facing the wall at 5,7, the item removes it and spends all 50 gold.
        Assert.Equal(("0", "0"), (Game.Tile(5, 7), Game.TextOf("money1")));
        Step("up");
        Game.Do("click itemIcon(Clone)");
        // With 0 gold it refuses with a price tip, and the wall at 4,8 (tile 3) stays.
        Assert.Equal(("你需要50来使用该道具", "3"), (Game.TextOf("WndTips/text"), Game.Tile(4, 8)));
        Step("left");
        // The step left passes through the removed wall to column 7.
        Assert.Equal(7, Game.Hero.currentY);
        // Clicking the map object mapGrid200 also opens the monster info window.
        Game.Do("click mapGrid200");
        Assert.True(ViewManager.Get<WndMonsterInfo>().isActive);
        Game.Do("click WndMonsterInfo/closeBtn");
    }

    [Fact]
    public void ShopSellsForItsPrice()
    {
        Game.NewGame();
        Game.Goto(15, 5, 3);
        Step("up");
        // The shop on floor 15 sells +8 attack for 20.
        Assert.Equal(("【攻击力】+8", "20"), (Game.TextOf("btn1Text"), Game.TextOf("WndShop/price")));
        Game.Do("click btn1");
        // The new hero lacks the gold, so the first purchase leaves attack at 18.
        Assert.Equal("18", Game.TextOf("WndPlayerData/attack"));
        Game.Hero.playerData.SetMoney1(40);
        // 40 gold covers two purchases of 20: attack 18 + 8 and defence 3 + 8. The third finds no
        // gold left, so hp stays 1200. The tap on 7,3 while the shop is open does not move the
        // hero.
        Game.Do("click btn1", "click btn2", "click btn3", "tap 7 3", "wait 1");
        Assert.Equal(("26", "11", "1200", "0"), (Game.TextOf("WndPlayerData/attack"), Game.TextOf("WndPlayerData/defence"), Game.TextOf("WndPlayerData/hp"), Game.TextOf("money1")));
        Assert.Equal((5, 3), (Game.Hero.currentX, Game.Hero.currentY));
        Game.Do("click WndShop/closeBtn");
        Assert.False(WndShop.isShow);
        Game.Place(2, 1, 1);
        Game.Hero.playerData.SetMoney1(8);
        Step("right");
        Game.Do("click btn3");
        // The floor 2 shop's third button sells +150 hp for 8 gold.
        Assert.Equal(("1350", "0"), (Game.TextOf("WndPlayerData/hp"), Game.TextOf("money1")));
        Game.Do("click WndShop/closeBtn");
    }

    [Fact]
    public void NpcTalksLineByLine()
    {
        Game.NewGame();
        Game.Do("tap 9 7", "wait 1");
        Step("up");
        // The first NPC opens with its line and a dotted placeholder for the player.
        Assert.Equal(("殿下，在掩护途中属下发现塔内供奉着许多神器，属下记得前10层放着【照妖镜】和【穿梭仪】，其他神器就要靠殿下自行探索了！", "··········"), (Game.TextOf("npcText"), Game.TextOf("playerText")));
        Game.Do("click WndTalk");
        Assert.Equal("这个情况非常有用！", Game.TextOf("playerText"));
        // Each click advances one line, and the fifth click closes the talk.
        Game.Do("click WndTalk", "click WndTalk", "click WndTalk");
        Assert.Equal("祝殿下武运昌隆。", Game.TextOf("npcText"));
        Game.Do("click WndTalk");
        Assert.False(ViewManager.Get<WndTalk>().isActive);
        Game.Goto(16, 5, 3);
        Step("up");
        // The floor 16 NPC has a single line, closed by one click.
        Assert.Equal("要拿到宝箱得先得到破墙镐，它在高于20层的楼层", Game.TextOf("npcText"));
        Game.Do("click WndTalk");
        Assert.False(ViewManager.Get<WndTalk>().isActive);
    }

    [Fact]
    public void LastTalkEndsOnTheEndingAndBackToTheTitle()
    {
        Game.NewGame();
        Game.Place(24, 3, 6);
        Step("up");
        for (int i = 0; i < 6; i++)
        {
            Game.Do("click WndTalk");
        }
        // Six clicks through the floor 24 talk lead into the ending window.
        Assert.True(ViewManager.Get<WndEnd>().isActive);
        Game.Do("wait 4");
        // After 4 s the ending text is only partly shown, between 1 and 19 characters.
        Assert.True(Game.TextOf("WndEnd/text").Length > 0 && Game.TextOf("WndEnd/text").Length < 20);
        Game.Do("wait 4.1", "click WndEnd");
        // A click at 8.1 s leaves the ending open, while one at 16.1 s returns to the title.
        Assert.True(ViewManager.Get<WndEnd>().isActive);
        Game.Do("wait 8", "click WndEnd");
        Assert.False(ViewManager.Get<WndEnd>().isActive);
        Assert.True(ViewManager.Get<WndGameStart>().isActive);
    }
}
