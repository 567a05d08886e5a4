using System.Diagnostics;
using System.IO;
using System.Linq;
using Player;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The game as the Player runs it: the scene is loaded once for the whole run (the game's singletons
/// outlive a scene) and driven by the Player's own commands.
/// </summary>
public static class Game
{
    /// <summary>What the Player showed, and the music it played, right after the scene loaded.</summary>
    public static string atStart;
    public static string musicAtStart;

    public static PlayerControl Hero
    {
        get { return PlayerControl.instance; }
    }

    public static string Do(params string[] commands)
    {
        if (atStart == null)
        {
            Scenes.Load("Main");
            PlayerLoop.RunFrame();
            atStart = Commands.Show();
            musicAtStart = AudioManager.instance.bgm.clip.name;
        }
        return string.Concat(commands.Select(Commands.Run));
    }

    /// <summary>Back to the title as the game's exits do, then a new game as the given profession.</summary>
    public static void NewGame(string profession = "剑士")
    {
        ToTitle();
        Do("click list/start", "click " + profession, "click plot", "wait 1.2");
    }

    public static void ToTitle()
    {
        Do("wait 0.6");
        if (ViewManager.Get<WndFight>().isActive)
        {
            FightManager.Instance().EndFight();
        }
        ViewManager.Get<WndTalk>().SetVisible(false);
        ViewManager.Get<WndShop>().SetVisible(false);
        ViewManager.Get<WndMonsterInfo>().SetVisible(false);
        ViewManager.Get<WndChangeFloor>().SetVisible(false);
        ViewManager.Get<WndDefeat>().SetVisible(false);
        ViewManager.Get<WndEnd>().SetVisible(false);
        ViewManager.Get<WndInput>().SetVisible(false);
        ViewManager.Get<WndPlayerData>().SetVisible(false);
        ViewManager.Get<WndGameStart>().SetVisible(true);
        Do("wait 0.6");
    }

    /// <summary>Takes the shuttle's way to a floor, then walks to the cell.</summary>
    public static void Goto(int floor, int row, int col)
    {
        MapManager.Instance().ChangeFloor(floor);
        Do("wait 0.2", "tap " + row + " " + col, "wait 3");
        Assert.Equal((floor, row, col), (Hero.currentFloor, Hero.currentX, Hero.currentY));
    }

    /// <summary>Sets the hero down on a cell of a floor, for a rule that needs him there.</summary>
    public static void Place(int floor, int row, int col)
    {
        MapManager.Instance().ChangeFloor(floor);
        Do("wait 0.3");
        Hero.currentX = row;
        Hero.currentY = col;
        Hero.transform.position = MapManager.Instance().mapGos[floor][row, col].transform.position;
    }

    /// <summary>The tile id that the Player shows at a cell of the floor in view.</summary>
    public static string Tile(int row, int col)
    {
        string[] lines = Commands.Show().Split('\n');
        return lines[row + 1].Split(' ', System.StringSplitOptions.RemoveEmptyEntries)[col];
    }

    public static string TextOf(string path)
    {
        string line = Commands.Show().Split('\n').FirstOrDefault(l => l.StartsWith("Canvas/") && l.Contains(path + ": "));
        return line?.Substring(line.IndexOf(": ") + 2).TrimEnd('\r');
    }

    /// <summary>A run of the Player in its own process, fed the given commands.</summary>
    public static string RunPlayer(string scene, params string[] commands)
    {
        ProcessStartInfo info = new ProcessStartInfo("dotnet", Path.Combine(System.AppContext.BaseDirectory, "Player.dll") + " " + scene)
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true
        };
        using Process p = Process.Start(info);
        p.StandardInput.Write(string.Join("\n", commands) + "\n");
        p.StandardInput.Close();
        string output = p.StandardOutput.ReadToEnd();
        p.WaitForExit();
        return output;
    }
}
