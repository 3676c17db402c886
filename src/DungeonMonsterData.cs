/*
 * Loads dungeon monster rows and groups them per dungeon type as lists in read order, so a list
 * position is the slot a caller asks for. Each row carries a monster index range, a level, a boss
 * flag, a time limit and an attribute stone range. GetMonsterInfo falls back to the NormalDungeon1
 * list when a dungeon type is missing or its list is too short.
 */
using UnityEngine;
using System.Collections.Generic;

public class DungeonMonsterData : HDDataFile
{
    private Dictionary<HDDefine.DungeonType, List<HDStruct.DungeonMonsterInfoData>> mData;

    public DungeonMonsterData() : base("DungeonMonsterData")
    {
        mData = new Dictionary<HDDefine.DungeonType, List<HDStruct.DungeonMonsterInfoData>>();
    }

    public List<HDStruct.DungeonMonsterInfoData> GetData(int idx)
    {
        // The int is cast straight to a dungeon type; a value with no rows throws
        // KeyNotFoundException.
        return mData[(HDDefine.DungeonType)idx];
    }

    public bool isHave(HDDefine.DungeonType dType)
    {
        return mData.ContainsKey(dType);
    }

    public HDStruct.DungeonMonsterInfoData GetMonsterInfo(HDDefine.DungeonType dType, int idx)
    {
        if (mData.ContainsKey(dType))
        {
            // An index past this dungeon's list is served from NormalDungeon1 at the same
            // position: with 3 rows here, idx 4 reads NormalDungeon1 slot 4, which also throws if
            // that list is too short.
            if (mData[dType].Count <= idx)
            {
                return mData[HDDefine.DungeonType.NormalDungeon1][idx];
            }
            else
            {
                return mData[dType][idx];
            }
        }
        return mData[HDDefine.DungeonType.NormalDungeon1][idx];
    }

    public int GetCount(HDDefine.DungeonType dType)
    {
        return mData[dType].Count;
    }

    protected override void readRow()
    {

        HDStruct.DungeonMonsterInfoData data = new HDStruct.DungeonMonsterInfoData();
        

        data.Index = getInt();
        data.mDungeonType = (HDDefine.DungeonType)getInt();
        // Order is stored as read; the list position, not this value, decides lookup.
        data.Order = getInt();
        data.MonsterIndex.Min = getInt();
        data.MonsterIndex.Max = getInt();
        data.MonsterLevel = getInt();
        data.isBoss = (getInt() == 1);
        data.LimitTime = getInt();
        data.AttributeStone.Min = getInt();
        data.AttributeStone.Max = getInt();

        if (!mData.ContainsKey(data.mDungeonType))
        {
            List<HDStruct.DungeonMonsterInfoData> mSubData = new List<HDStruct.DungeonMonsterInfoData>();
            mSubData.Add(data);
            mData.Add(data.mDungeonType, mSubData);
        }
        else
        {
            mData[data.mDungeonType].Add(data);
        }
    }
}
