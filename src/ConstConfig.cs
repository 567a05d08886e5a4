/// <summary>
/// Holds compile-time string constants: resource folder prefixes, names of sound effects and
/// background music tracks, and two hex color strings.
/// </summary>
public class ConstConfig 
{
    /// <summary>
    /// Each prefix ends with a slash, so a name can be appended directly, as in the path + name key
    /// that ResourceManager.LoadAsset builds.
    /// </summary>
    public const string WndPath = "Prefabs/UI/";
    public const string MapGridPath = "MapGrid/";
    public const string EffectPath = "Prefabs/Effect/";

    #region  音效
    public const string GetItemMusic = "GetItem";
    public const string LevelUpMusic = "LevelUp";
    public const string OpenDoorMusic = "OpenDoor";
    public const string BuyMusic = "Buy";
    public const string ChangeFloorMusic = "ChangeFloor";
    public const string AttackMusic = "AttackMusic";
    public const string SkillMusic = "SkillMusic";
    public const string BreakWallMusic = "BreakWall";
    public const string GameStartBgm = "GameStart";
    public const string MainBgm = "Main";
    public const string FightDefeatBgm = "FightDefeat";
    public const string GameEndBgm = "GameEnd";
    #endregion

    /// <summary>
    /// Both colors are hex RGB strings with a leading #.
    /// </summary>
    public const string PerItemColor = "#FFC043";
    public const string OneItemColor = "#38E79C";
}
