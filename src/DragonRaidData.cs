/*
 * Loads the DragonRaid table into a two-level lookup: first by world map difficulty, then by
 * dragon skill type, so each difficulty and skill pair maps to one monster row. The base class
 * drives the reading and calls readRow once per row. GetData then indexes both levels directly.
 */
using UnityEngine;
using System.Collections.Generic;

public class DragonRaidData : HDDataFile
{
    private Dictionary<HDDefine.WorldMapDifficultyType,
        Dictionary<HDDefine.DragonSkillType,
        HDStruct.DragonRaidMonData>> mData;
    private int order;

    public DragonRaidData() : base("DragonRaid")
    {
        mData = new Dictionary<HDDefine.WorldMapDifficultyType, 
            Dictionary<HDDefine.DragonSkillType, 
            HDStruct.DragonRaidMonData>>();
    }

    public HDStruct.DragonRaidMonData GetData(HDDefine.WorldMapDifficultyType dType,
        HDDefine.DragonSkillType skillType)
    {
        // Throws KeyNotFoundException when either the difficulty or the skill type has no row.
        return mData[dType][skillType];
    }

    public int GetCount()
    {
        // Counts difficulties present, not rows: three skill rows under one difficulty give 1.
        return mData.Count;
    }

    protected override void readRow()
    {
        HDStruct.DragonRaidMonData data = new HDStruct.DragonRaidMonData();
        
        data.nIndex = getInt();
        data.nOrder = getInt();
        data.eDifficulty = (HDDefine.WorldMapDifficultyType)getInt();
        data.eDragonSkillType = (HDDefine.DragonSkillType)getInt();
        data.MonsterIndex.Min = getInt();
        data.MonsterIndex.Max = getInt();
        data.nMonsterLevel = getInt();
        // Only a stored 1 marks a boss; 0 or any other value reads as false.
        data.bisBoss = (getInt() == 1);
        data.nLimitTime = getInt();

        if (!mData.ContainsKey(data.eDifficulty))
        {
            Dictionary<HDDefine.DragonSkillType, HDStruct.DragonRaidMonData>
                subData = new Dictionary<HDDefine.DragonSkillType,
                HDStruct.DragonRaidMonData>();
            subData.Add(data.eDragonSkillType, data);
            mData.Add(data.eDifficulty, subData);
        }
        else
        {
            // Dictionary.Add throws if this difficulty already has a row for the same skill type,
            // so each pair may appear only once in the table.
            mData[data.eDifficulty].Add(data.eDragonSkillType, data);
        }
    }
}
