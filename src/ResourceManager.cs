using System.Collections.Generic;
using UnityEngine;

public class ResourceManager
{
    //英雄图标、技能图标、道具图标
    public static Dictionary<string, Object> assetMap = new Dictionary<string, Object>();

    /// <summary>
    /// Single shared instance; the private constructor blocks creating others.
    /// </summary>
    public static ResourceManager instance = new ResourceManager();

    private ResourceManager()
    {
    }
}
