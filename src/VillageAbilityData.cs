/*
 * Loads village ability rows into two views: lists per building type in read order, and a map from
 * ability type to its single row. GetData is overloaded to reach either view: by building and
 * position, by ability type, or as the whole list for a building.
 */
using UnityEngine;
using System.Collections.Generic;

public class VillageAbilityData : HDDataFile
{
    private Dictionary<HDDefine.BuildingType, List<HDStruct.VillageAbilityInfoData>> mData;
    private Dictionary<HDDefine.VillageAbilityType, HDStruct.VillageAbilityInfoData> mAbilityData;

    public VillageAbilityData() : base("VillageAbility")
    {
        mData = new Dictionary<HDDefine.BuildingType, List<HDStruct.VillageAbilityInfoData>>();
        mAbilityData = new Dictionary<HDDefine.VillageAbilityType, HDStruct.VillageAbilityInfoData>();
    }

    public HDStruct.VillageAbilityInfoData GetData(HDDefine.BuildingType idx ,int index)
    {
        // index is a list position within the building, not the mIndex or mGroupIndex column.
        return mData[idx][index];
    }

    public HDStruct.VillageAbilityInfoData GetData(HDDefine.VillageAbilityType type)
    {
        return mAbilityData[type];
    }

    public List<HDStruct.VillageAbilityInfoData> GetData(HDDefine.BuildingType type)
    {
        return mData[type];
    }

    protected override void readRow()
    {
        HDStruct.VillageAbilityInfoData data = new HDStruct.VillageAbilityInfoData();

        data.mIndex = getInt();
        data.mBuildingType = (HDDefine.BuildingType)getInt();
        data.mGroupIndex = getInt();
        data.mTitle = getString();
        data.mComment = getString();
        data.mAbilityComment = getString();
        data.mVillageAbilityType = (HDDefine.VillageAbilityType)getInt();
        // Ability and cost are integers given as base and per-level values, followed by a level
        // cap.
        data.mLevelPerAbility = getInt();
        data.mCost = getInt();
        data.mLevelPerCost = getInt();
        data.mLevelLimit = getInt();

        if (!mData.ContainsKey(data.mBuildingType))
        {
            List<HDStruct.VillageAbilityInfoData> subData = new List<HDStruct.VillageAbilityInfoData>();
            subData.Add(data);
            mData.Add(data.mBuildingType, subData);
        }
        else
        {
            mData[data.mBuildingType].Add(data);
        }

        // Each ability type may appear only once in the whole table; a second row with the same
        // type throws here, even under another building.
        mAbilityData.Add(data.mVillageAbilityType, data);
    }
}
