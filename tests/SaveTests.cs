/*
 * Drives the game with Game.Do script strings to check saving, loading, the settings panel,
 * exiting and the GM cheats, both through the UI and through SaveManager directly. The UI tests go
 * title, new game, act, save or exit, load, then compare the "show" dump and window states with
 * the values held at save time. SaveManager keeps its record in its data field, so the round-trip
 * tests null or preset that field to prove Read fills it from the file. The foreign-type test
 * writes the save file itself and deletes it when done.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using Xunit;

/// <summary>Jobs 15-18: save and load, settings, exit, GM cheats; and the rules they rest on.</summary>
public class SaveTests
{
    /// <summary>
    /// The foreign-type test writes this file directly and must delete it afterwards, so later
    /// loads do not meet it.
    /// </summary>
    private static string SavePath
    {
        get { return Application.persistentDataPath + "/GameData.data"; }
    }

    [Fact]
    public void SaveAndLoadRestoreTheGame()
    {
        Game.NewGame("游侠");
        // Holding up from the floor-0 start walks into the key at 6,6 (as StartTests shows), which
        // is why the loaded game must show that tile as 0 and key210 as 4.
        Game.Do("press up", "wait 1.1", "release up");
        Game.Place(4, 6, 5);
        Game.Do("press right", "release right", "click setBtn", "click saveBtn");
        Assert.Equal("存档成功", Game.TextOf("WndTips/text"));
        // The GM attack bonus is taken after saving, so a loaded attack of 18 proves the load
        // overwrote it.
        Game.Do("send GM AddAttack", "click exitBtn");
        Assert.True(ViewManager.Get<WndGameStart>().isActive);
        Game.Do("click list/load", "wait 0.3");
        string shown = Game.Do("show");
        Assert.StartsWith("floor 4, player 6,5", shown);
        Assert.Equal("0", Game.Tile(6, 6));
        foreach (string line in new[] { "attack: 18", "key210: 4", "key211: 3", "profe: 游侠" })
        {
            Assert.Contains(line, shown);
        }
        // A count of one checks that loading does not add a second icon for the same item.
        Assert.Equal(1, ViewManager.Get<WndPlayerData>().childGoDic["itemList"].childCount);
        // The same floor, position and key count must appear when the load is replayed through
        // RunPlayer from Main.
        string again = Game.RunPlayer("Main", "click list/load", "wait 0.3", "show");
        Assert.Contains("floor 4, player 6,5", again);
        Assert.Contains("WndPlayerData/key210: 4", again);
        Game.Place(8, 3, 10);
        // Moving to floor 8 and taking the GM bonus, then loading from the in-game settings panel,
        // must bring back the saved attack of 18 and a single item icon.
        Game.Do("press up", "release up", "send GM AddAttack", "click setBtn", "click loadBtn", "click closeBtn");
        Assert.Equal("18", Game.TextOf("WndPlayerData/attack"));
        Assert.Equal(1, ViewManager.Get<WndPlayerData>().childGoDic["itemList"].childCount);
        // Opening WndMonsterInfo from the restored icon shows the loaded item still works, not
        // just displays.
        Game.Do("click itemIcon(Clone)");
        Assert.True(ViewManager.Get<WndMonsterInfo>().isActive);
    }

    [Fact]
    public void LoadWithoutASaveSaysSo()
    {
        Game.ToTitle();
        // With the Save preference at 0 the title's load only shows a tip and stays on the title,
        // and Main.LoadGame returns false.
        PlayerPrefs.SetInt("Save", 0);
        Game.Do("click list/load");
        Assert.Equal("当前无存档", Game.TextOf("WndTips/text"));
        Assert.True(ViewManager.Get<WndGameStart>().isActive);
        Assert.False(Main.LoadGame());
    }

    [Fact]
    public void SaveRoundTripsEveryField()
    {
        Game.NewGame("骑士");
        PlayerControl hero = Game.Hero;
        hero.fightData.hp = 900;
        hero.fightData.speed = 12;
        hero.playerData.level = 3;
        hero.playerData.money1 = 40;
        hero.playerData.money2 = 321;
        hero.playerData.maxFloor = 7;
        hero.playerData.AddItem(201);
        MapManager.Instance().usingMaps[2][1, 2] = 0;
        SaveManager.Instance().Save();
        // Nulling data between Save and Read makes every asserted value come from the file, not
        // from the record still in memory.
        SaveManager.Instance().data = null;
        SaveManager.Instance().Read();
        SaveData d = SaveManager.Instance().data;
        // Attack 18 and defence 3 are the knight's starting values, left untouched here; floor 0
        // at 12,6 is where a new game puts the hero.
        Assert.Equal((900, 18, 3, 12, 3, 40, 321, 7, 0, 12, 6), (d.hp, d.attack, d.defence, d.speed, d.level, d.money1, d.money2, d.maxFloor, d.currentFloor, d.currentX, d.currentY));
        Assert.Equal(new[] { 450, 2, 4, 1 }, d.profe);
        Assert.Equal(("骑士", 3), (d.proString, d.itemDic[211]));
        Assert.Equal(new List<int> { 201 }, d.itemIdList);
        // One map per floor, 25 in all; the cell zeroed on floor 2 saves as 0 while the untouched
        // cell 1,6 keeps 209, so Save takes the live map.
        Assert.Equal((25, 0, 209), (d.mapIds.Count, d.mapIds[2][1, 2], d.mapIds[2][1, 6]));
    }

    [Fact]
    public void ReadRefusesASaveWithAForeignType()
    {
        // Level 9 is a marker: it survives only if Read leaves data alone.
        SaveManager.Instance().data = new SaveData { level = 9 };
        using (FileStream file = File.Create(SavePath))
        {
            // A List of DateTime is a valid BinaryFormatter stream whose type is not SaveData, so
            // this reaches the type check rather than failing to parse.
            new BinaryFormatter().Serialize(file, new List<System.DateTime> { System.DateTime.Now });
        }
        SaveManager.Instance().Read();
        Assert.Equal(9, SaveManager.Instance().data.level);
        File.Delete(SavePath);
    }

    [Fact]
    public void SettingsOpenCloseSoundAndExit()
    {
        Game.NewGame();
        Game.Do("click setBtn");
        Assert.True(ViewManager.Get<WndInput>().GetGameObject("setPlane").activeSelf);
        Game.Do("click soundBtn");
        // One soundBtn click mutes both the music and the effect source; the second click turns
        // sound back on.
        Assert.True(AudioManager.instance.bgm.mute && AudioManager.instance.effect.mute);
        Game.Do("click soundBtn", "click closeBtn");
        Assert.False(AudioManager.instance.bgm.mute || ViewManager.Get<WndInput>().GetGameObject("setPlane").activeSelf);
        // Exiting from a game hides WndInput and WndPlayerData, reopens WndGameStart and switches
        // the music back to the title clip.
        Game.Do("click setBtn", "click exitBtn");
        Assert.True(ViewManager.Get<WndGameStart>().isActive);
        Assert.False(ViewManager.Get<WndInput>().isActive || ViewManager.Get<WndPlayerData>().isActive);
        Assert.Equal("GameStart", AudioManager.instance.bgm.clip.name);
    }

    [Fact]
    public void ExitOnTheTitleEndsTheProgram()
    {
        // Exit on the title ends the run, so the following show produces no output.
        Assert.Equal("", Game.RunPlayer("Main", "click list/exit", "show"));
    }

    [Fact]
    public void GmCheatsRaiseTheStats()
    {
        Game.NewGame();
        Game.Do("send GM SetVisible");
        Assert.True(GameObject.Find("gmPanel").activeSelf);
        // Each command is sent once, and AddExe shows in the money2 text as 20/150.
        Game.Do("send GM AddAttack", "send GM AddSpeed", "send GM AddDefence", "send GM AddHp", "send GM AddExe", "send GM SetVisible");
        Assert.Equal(("23", "15", "8", "1300", "20/150"), (Game.TextOf("WndPlayerData/attack"), Game.TextOf("WndPlayerData/speed"), Game.TextOf("WndPlayerData/defence"), Game.TextOf("WndPlayerData/hp"), Game.TextOf("money2")));
        // The second SetVisible turns the panel off; GameObject.Find returns null for inactive
        // objects, hence Assert.Null.
        Assert.Null(GameObject.Find("gmPanel"));
    }
}
