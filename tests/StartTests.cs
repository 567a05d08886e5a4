/*
 * Checks the opening flow and the movement rules: title music, a new game with its profession and
 * intro text, arrow-pad stepping and repeat, tap-to-walk, stairs, the A* search and wall removal,
 * plus the TimeManager and EventManager utilities. Tests drive input through Game.Do script
 * strings and read state from Game.Hero, MapManager and the views. Positions are x,y tile pairs
 * where moving up lowers x and moving left lowers y; a new game starts on floor 0 at 12,6.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>Jobs 1-5: title, new game, arrow pad, click to walk, stairs.</summary>
public class StartTests
{
    [Fact]
    public void TitleOpensWithItsMusic()
    {
        // With no steps, Do only starts the game, so atStart and musicAtStart hold the state at
        // launch.
        Game.Do();
        Assert.Contains("windows UI: WndGameStart\n", Game.atStart);
        Assert.Equal("GameStart", Game.musicAtStart);
    }

    [Fact]
    public void NewGameStartsOnFloorZeroWithTheProfession()
    {
        Game.ToTitle();
        // Return closes the profession list without starting a game.
        Game.Do("click list/start", "click return");
        Assert.False(ViewManager.Get<WndGameStart>().GetGameObject("profeList").activeSelf);
        // After 3 s the intro text is only partly typed; clicking the plot panel shows all of it,
        // so the text must grow.
        Game.Do("click list/start", "click 骑士", "wait 3");
        string typed = Game.TextOf("plot/Text");
        Game.Do("click plot");
        Assert.True(typed.Length > 0 && typed.Length < Game.TextOf("plot/Text").Length);
        // The title is still up 0.9 s after the click and gives way to the game windows within 0.2
        // s more.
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
        // Down from 12,6 is blocked, so the hero only turns: x stays 12 and he faces Down.
        Game.Do("press down", "release down");
        Assert.Equal((12, PlayerDirect.Down), (Game.Hero.currentX, Game.Hero.direct));
        // Pressing up steps once at once; held 0.44 s longer it repeats twice, reaching 9.
        Game.Do("press up");
        Assert.Equal(11, Game.Hero.currentX);
        Game.Do("wait 0.44");
        Assert.Equal(9, Game.Hero.currentX);
        // Releasing stops the repeat, so a further second of waiting leaves x at 9.
        Game.Do("release up", "wait 1");
        Assert.Equal(9, Game.Hero.currentX);
        // Three left presses move only two tiles, from 6 to 4.
        Game.Do("press left", "release left", "press left", "release left", "press left", "release left");
        Assert.Equal((9, 4, PlayerDirect.Left), (Game.Hero.currentX, Game.Hero.currentY, Game.Hero.direct));
        Game.Do("press right", "release right", "press right", "release right", "press up", "release up", "press up", "release up", "wait 0.3");
        // Two rights take y from 4 back to 6 and two ups take x from 9 to 7; the tile map marks
        // the hero's cell as P.
        Assert.Equal((7, 6, "P"), (Game.Hero.currentX, Game.Hero.currentY, Game.Tile(7, 6)));
        // Stepping up into the key at 6,6 does not move the hero: the tile clears to 0 and key210
        // goes up to 4.
        Game.Do("press up", "release up");
        Assert.Equal((7, "0", 4), (Game.Hero.currentX, Game.Tile(6, 6), Game.Hero.playerData.GetKeyNumber(210)));
    }

    [Fact]
    public void TapWalksThePathAndASecondTapStops()
    {
        Game.NewGame();
        // The second tap comes before the walk to 9,4 gets far, so it stops the hero after one
        // step at 11,6.
        Game.Do("tap 9 4", "tap 9 8", "wait 1");
        Assert.Equal((11, 6), (Game.Hero.currentX, Game.Hero.currentY));
        // A single tap walks the whole path.
        Game.Do("tap 9 4", "wait 1");
        Assert.Equal((9, 4), (Game.Hero.currentX, Game.Hero.currentY));
        // Half a second after these taps, the first on the hero's own tile, he is still at 9,4.
        Game.Do("tap 9 4", "tap 3 6", "tap 20 6", "wait 0.5");
        Assert.Equal((9, 4), (Game.Hero.currentX, Game.Hero.currentY));
        // A second tap on the same target mid-walk stops the hero short of 12,6, and he stays put
        // through the next second.
        Game.Do("tap 12 6", "wait 0.3", "tap 12 6", "wait 0.1");
        (int, int) stopped = (Game.Hero.currentX, Game.Hero.currentY);
        Game.Do("wait 1");
        Assert.Equal(stopped, (Game.Hero.currentX, Game.Hero.currentY));
        Assert.NotEqual((12, 6), stopped);
        // A one-point path at the hero's own tile leaves him where he is.
        Game.Hero.Move(new List<APoint> { new APoint(stopped.Item1, stopped.Item2) });
        Assert.Equal(stopped, (Game.Hero.currentX, Game.Hero.currentY));
    }

    [Fact]
    public void StairsLeadUpAndDownAndKeepTheHighestFloor()
    {
        Game.NewGame();
        // Stepping up from 2,6 on floor 15 climbs to floor 16 and lands at 11,6.
        Game.Goto(15, 2, 6);
        Game.Do("press up", "release up", "wait 0.3");
        Assert.Equal((16, 11, 6), (Game.Hero.currentFloor, Game.Hero.currentX, Game.Hero.currentY));
        Assert.Equal("当前楼层:16", Game.TextOf("floor"));
        // Going back down lands on floor 15 at 1,6, while maxFloor keeps 16.
        Game.Do("press up", "release up", "press down", "release down", "wait 0.3");
        Assert.Equal((15, 1, 6), (Game.Hero.currentFloor, Game.Hero.currentX, Game.Hero.currentY));
        Assert.Equal("当前楼层:15", Game.TextOf("floor"));
        Assert.Equal(16, Game.Hero.playerData.maxFloor);
    }

    [Fact]
    public void EveryFloorIsBuiltAndJoinedToTheNext()
    {
        Game.Do();
        // Console output is captured during NewGame so that no floor build may log an Error.
        System.IO.TextWriter console = System.Console.Out;
        System.IO.StringWriter log = new System.IO.StringWriter();
        System.Console.SetOut(log);
        Game.NewGame();
        System.Console.SetOut(console);
        Assert.DoesNotContain("Error", log.ToString());
        MapManager map = MapManager.Instance();
        Assert.Equal(25, map.WholeFloorNumber);
        // The loop stops at 23 because floor 24, the last, has no floor above; stair id 1 goes up
        // to the next floor's down stair and id 2 comes back to this floor's up stair.
        for (int floor = 0; floor < 24; floor++)
        {
            map.ChangeFloor(1, floor);
            Assert.Equal((floor + 1, map.downStairs[floor + 1].x, map.downStairs[floor + 1].y), (Game.Hero.currentFloor, Game.Hero.currentX, Game.Hero.currentY));
            map.ChangeFloor(2, floor + 1);
            Assert.Equal((floor, map.upStairs[floor].x, map.upStairs[floor].y), (Game.Hero.currentFloor, Game.Hero.currentX, Game.Hero.currentY));
        }
    }

    [Fact]
    public void PathGoesRoundWallsOrIsNotFound()
    {
        Game.NewGame();
        AStartFind aStar = MapManager.Instance().aStart;
        aStar.FindPath(0, 9, 4, 7, 5);
        List<APoint> path = new List<APoint>();
        // The search leaves parent links from the goal back to the start; walking them counts
        // every step but the start.
        for (APoint p = aStar.map[0][7, 5]; p != aStar.map[0][9, 4]; p = p.parent)
        {
            Assert.False(p.isObstacle);
            path.Add(p);
        }
        // From 9,4 to 7,5 a straight route is 3 steps, so 5 means the path bends round walls.
        Assert.Equal(5, path.Count);
        aStar.FindPath(0, 12, 6, 0, 0);
        // No route to 0,0 exists, so the search leaves that cell without a parent.
        Assert.Null(aStar.map[0][0, 0].parent);
    }

    [Fact]
    public void ChangeFloorByStairId()
    {
        Game.NewGame();
        MapManager map = MapManager.Instance();
        map.ChangeFloor(1, 0);
        Assert.Equal((1, 11, 6), (Game.Hero.currentFloor, Game.Hero.currentX, Game.Hero.currentY));
        map.ChangeFloor(2, 1);
        Assert.Equal((0, 0, 6), (Game.Hero.currentFloor, Game.Hero.currentX, Game.Hero.currentY));
        // Stair id 5 is neither up nor down, so the hero stays at 0,6 and maxFloor stays 1.
        map.ChangeFloor(5, 0);
        Assert.Equal((0, 0, 6, 1), (Game.Hero.currentFloor, Game.Hero.currentX, Game.Hero.currentY, Game.Hero.playerData.maxFloor));
        // The one-argument form jumps to the floor directly: 12,6 on floor 3, and 0,6 back on
        // floor 0, raising maxFloor to 3.
        map.ChangeFloor(3);
        Assert.Equal((3, 12, 6), (Game.Hero.currentFloor, Game.Hero.currentX, Game.Hero.currentY));
        map.ChangeFloor(0);
        Assert.Equal((0, 0, 6, 3), (Game.Hero.currentFloor, Game.Hero.currentX, Game.Hero.currentY, Game.Hero.playerData.maxFloor));
    }

    [Fact]
    public void RemoveWallOnlyRemovesWalls()
    {
        Game.NewGame();
        MapManager map = MapManager.Instance();
        // Off-map coordinates and a road tile are refused; only the wall at 11,4 is removed, and
        // it becomes a road in both the map and the A* grid.
        Assert.False(map.RemoveWall(-1, 6, 0));
        Assert.False(map.RemoveWall(11, 6, 0));
        Assert.True(map.RemoveWall(11, 4, 0));
        Assert.True(map.IsRoad(11, 4, 0));
        Assert.False(map.aStart.map[0][11, 4].isObstacle);
    }

    [Fact]
    public void TimersRunTheirCount()
    {
        Game.Do();
        List<int> calls = new List<int>();
        // Delay 0.1 then interval 0.2 fires at 0.3, 0.5 and 0.7: none by 0.28, all three by 0.72,
        // each call passing the timer's id.
        int counted = TimeManager.Regist(id => calls.Add(id), 0.1f, 0.2f, 3);
        Game.Do("wait 0.28");
        Assert.Empty(calls);
        Game.Do("wait 0.44");
        Assert.Equal(new[] { counted, counted, counted }, calls);
        Assert.False(TimeManager.HasTimeIdRun(counted));
        // With no delay and a 0.1 interval only one call lands before Remove at 0.12, so four of
        // the five never run.
        int removed = TimeManager.Regist(id => calls.Add(id), 0, 0.1f, 5);
        Game.Do("wait 0.12");
        TimeManager.Remove(removed);
        int once = TimeManager.RegistOneTime(id => calls.Add(id), 0.1f);
        Game.Do("wait 1");
        Assert.Equal(new[] { counted, counted, counted, removed, once }, calls);
        Assert.True(counted > 0);
    }

    [Fact]
    public void HandlersMayUnregisterWhileTheirEventRuns()
    {
        List<string> calls = new List<string>();
        System.Action<object> second = o => calls.Add("second");
        System.Action<object> first = null;
        first = o =>
        {
            calls.Add("first " + o);
            EventManager.UnRegistEvent(EventType.FightEnd, first);
            EventManager.UnRegistEvent(EventType.FightEnd, second);
        };
        System.Action<object> third = o => calls.Add("third");
        EventManager.RegistEvent(EventType.FightEnd, first);
        EventManager.RegistEvent(EventType.FightEnd, second);
        EventManager.RegistEvent(EventType.FightEnd, third);
        EventManager.ExecuteEvent(EventType.FightEnd, 1);
        EventManager.ExecuteEvent(EventType.FightEnd);
        // First removes itself and second mid-run, so second is skipped even in that run while
        // third still fires; the second ExecuteEvent reaches only third.
        Assert.Equal(new[] { "first 1", "third", "third" }, calls);
        // DeleteEvent drops the remaining handler, so HasEvent reports nothing registered.
        EventManager.DeleteEvent(EventType.FightEnd);
        Assert.False(EventManager.HasEvent(EventType.FightEnd));
    }
}
