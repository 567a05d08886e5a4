/*
 * Loads assets from Resources and caches each result in a static dictionary, so repeat requests
 * for the same path and name skip loading.
 */
using System.Collections.Generic;
using UnityEngine;

public class ResourceManager
{
    //英雄图标、技能图标、道具图标
    public static Dictionary<string, Object> assetMap = new Dictionary<string, Object>();

    public static ResourceManager instance = new ResourceManager();

    private ResourceManager()
    {
    }

    /// <summary>
    /// 加载资源，加载过的从assetMap取
    /// </summary>
    public static T LoadAsset<T>(string path, string name) where T : Object
    {
        // For example, path "Prefabs/UI/" and name "X" give the key "Prefabs/UI/X".
        string key = path + name;
        if (!assetMap.ContainsKey(key))
        {
            // A failed load stores null under the key, so later calls return null without trying
            // again.
            assetMap.Add(key, Resources.Load<T>(key));
        }
        return assetMap[key] as T;
    }
}
