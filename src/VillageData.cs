/*
 * Loads one row per building type, holding experience and build time with their per-level
 * increments, a level limit and magic stone exchange values. GetData looks the row up by building
 * type.
 */
using UnityEngine;
using System.Collections.Generic;

public class VillageData : HDDataFile
{
    private Dictionary<HDDefine.BuildingType, HDStruct.VillageInfoData> mData;

    public VillageData() : base("Village")
    {
        mData = new Dictionary<HDDefine.BuildingType, HDStruct.VillageInfoData>();
    }

    public HDStruct.VillageInfoData GetData(HDDefine.BuildingType idx)
    {
        return mData[idx];
    }

    protected override void readRow()
    {
        HDStruct.VillageInfoData data = new HDStruct.VillageInfoData();

        data.mIndex = getInt();
        data.mBuildingType = (HDDefine.BuildingType)getInt();
        data.mTitle = getString();
        data.mComment = getString();
        data.mExp = getInt();
        data.mLevelPerExp = getInt();
        data.mBuildCompleteTime = getInt();
        data.mLevelPerBuildCompleteTime = getInt();
        data.mLevelLimit = getInt();
        // mExpPerMagicStone is the only float column in the row.
        data.mExpPerMagicStone = getFloat();
        data.mMaxExpMagicStone = getInt();

        // A second row for the same building type throws during loading.
        mData.Add(data.mBuildingType, data);
    }
}
