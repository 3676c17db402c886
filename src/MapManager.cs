using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The dungeons' backgrounds. The art is a blank placeholder sprite a dungeon.
/// </summary>
public class MapManager
{
    private static MapManager _instance;

    public static MapManager instance
    {
        get
        {
            if (_instance == null)
                _instance = new MapManager();
            return _instance;
        }
    }

    private Dictionary<HDDefine.DungeonType, Sprite> mMapSprites = new Dictionary<HDDefine.DungeonType, Sprite>();

    public Sprite GetMapSprite(HDDefine.DungeonType type)
    {
        if (!mMapSprites.ContainsKey(type))
            mMapSprites.Add(type, new Sprite { name = "Map_" + type });
        return mMapSprites[type];
    }
}
