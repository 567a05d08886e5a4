using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>Jobs 1-5: title, new game, arrow pad, click to walk, stairs.</summary>
public class StartTests
{
    [Fact]
    public void TitleOpensWithItsMusic()
    {
        Game.Do();
        Assert.Contains("windows UI: WndGameStart\n", Game.atStart);
        Assert.Equal("GameStart", Game.musicAtStart);
    }

    [Fact]
    public void NewGameStartsOnFloorZeroWithTheProfession()
    {
        Game.ToTitle();
        Game.Do("click list/start", "click return");
        Assert.False(ViewManager.Get<WndGameStart>().GetGameObject("profeList").activeSelf);
        Game.Do("click list/start", "click 骑士", "wait 3");
        string typed = Game.TextOf("plot/Text");
        Game.Do("click plot");
        Assert.True(typed.Length > 0 && typed.Length < Game.TextOf("plot/Text").Length);
        Game.Do("wait 0.9");
        Assert.True(ViewManager.Get<WndGameStart>().isActive);
        Game.Do("wait 0.2");
        string shown = Game.Do("show");
        Assert.StartsWith("floor 0, player 12,6", shown);
        Assert.Contains("windows UI: WndInput, WndPlayerData", shown);
        foreach (string line in new[] { "hp: 1200", "attack: 18", "defence: 3", "speed: 10", "key210: 3", "key211: 3", "key212: 3", "level: LV:1", "profe: 骑士", "text: 你选择的职业是-【骑士】" })
        {
            Assert.Contains(line, shown);
        }
    }

    [Fact]
    public void ArrowPadStepsRepeatsAndStops()
    {
        Game.NewGame();
        Game.Do("press down", "release down");
        Assert.Equal((12, PlayerDirect.Down), (Game.Hero.currentX, Game.Hero.direct));
        Game.Do("press up");
        Assert.Equal(11, Game.Hero.currentX);
        Game.Do("wait 0.44");
        Assert.Equal(9, Game.Hero.currentX);
        Game.Do("release up", "wait 1");
        Assert.Equal(9, Game.Hero.currentX);
        Game.Do("press left", "release left", "press left", "release left", "press left", "release left");
        Assert.Equal((9, 4, PlayerDirect.Left), (Game.Hero.currentX, Game.Hero.currentY, Game.Hero.direct));
        Game.Do("press right", "release right", "press right", "release right", "press up", "release up", "press up", "release up", "wait 0.3");
        Assert.Equal((7, 6, "P"), (Game.Hero.currentX, Game.Hero.currentY, Game.Tile(7, 6)));
        Game.Do("press up", "release up");
        Assert.Equal((7, "0", 4), (Game.Hero.currentX, Game.Tile(6, 6), Game.Hero.playerData.GetKeyNumber(210)));
    }

    [Fact]
    public void TapWalksThePathAndASecondTapStops()
    {
        Game.NewGame();
        Game.Do("tap 9 4", "wait 0.1");
        Assert.Equal((11, 6), (Game.Hero.currentX, Game.Hero.currentY));
        Game.Do("wait 1");
        Assert.Equal((9, 4), (Game.Hero.currentX, Game.Hero.currentY));
        Game.Do("tap 9 4", "tap 3 6", "tap 20 6", "wait 0.5");
        Assert.Equal((9, 4), (Game.Hero.currentX, Game.Hero.currentY));
        Game.Do("tap 12 6", "wait 0.3", "tap 12 6", "wait 0.1");
        (int, int) stopped = (Game.Hero.currentX, Game.Hero.currentY);
        Game.Do("wait 1");
        Assert.Equal(stopped, (Game.Hero.currentX, Game.Hero.currentY));
        Assert.NotEqual((12, 6), stopped);
    }

    [Fact]
    public void StairsLeadUpAndDownAndKeepTheHighestFloor()
    {
        Game.NewGame();
        Game.Goto(15, 2, 6);
        Game.Do("press up", "release up", "wait 0.3");
        Assert.Equal((16, 11, 6), (Game.Hero.currentFloor, Game.Hero.currentX, Game.Hero.currentY));
        Assert.Equal("当前楼层:16", Game.TextOf("floor"));
        Game.Do("press up", "release up", "press down", "release down", "wait 0.3");
        Assert.Equal((15, 1, 6), (Game.Hero.currentFloor, Game.Hero.currentX, Game.Hero.currentY));
        Assert.Equal("当前楼层:15", Game.TextOf("floor"));
        Assert.Equal(16, Game.Hero.playerData.maxFloor);
    }
}
