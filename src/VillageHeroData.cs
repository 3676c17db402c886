/*
 * Loads village heroes grouped by dungeon type into lists in read order, reachable by type and
 * position or by one flat number.
 */
using UnityEngine;
using System.Collections.Generic;

public class VillageHeroData : HDDataFile
{
    private Dictionary<HDDefine.DungeonType, List<HDStruct.VillageHeroInfo>> mData;

    public VillageHeroData() : base("VillageHero")
    {
        mData = new Dictionary<HDDefine.DungeonType, List<HDStruct.VillageHeroInfo>>();
    }

    public HDStruct.VillageHeroInfo GetData(HDDefine.DungeonType type , int order)
    {
        return mData[type][order];
    }

    public HDStruct.VillageHeroInfo GetData(int index)
    {
        // Splits a flat number into five heroes per dungeon type: index 7 gives type 1, position
        // 2. This holds only when every type has five rows and the types run from 0 without gaps.
        return mData[(HDDefine.DungeonType)(index / 5)][index % 5];
    }

    protected override void readRow()
    {
        HDStruct.VillageHeroInfo data = new HDStruct.VillageHeroInfo();

        data.nIndex = getInt();
        data.eDungeonType = (HDDefine.DungeonType)getInt();
        // nHeroOrder is stored, but GetData uses the list position from read order instead.
        data.nHeroOrder = getInt();
        data.strHeroName = getString();
        data.nAttackValue = getInt();
        data.nCost = getInt();
        data.nCostAcc = getInt();

        if (!mData.ContainsKey(data.eDungeonType))
        {
            List<HDStruct.VillageHeroInfo> subData 
                = new List<HDStruct.VillageHeroInfo>();
            subData.Add(data);
            mData.Add(data.eDungeonType, subData);
        }
        else
        {
            mData[data.eDungeonType].Add(data);
        }
    }
}
