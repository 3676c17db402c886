/*
 * Loads guide missions keyed by the row's first column, each with its mission type, reward type
 * and value, guide text and reward condition.
 */
using UnityEngine;
using System.Collections.Generic;

public class GuideMissionData : HDDataFile
{
    private Dictionary<int, HDStruct.GuideData> mData;

    public GuideMissionData() : base("GuideMission")
    {
        mData = new Dictionary<int, HDStruct.GuideData>();
    }

    public HDStruct.GuideData GetData(int idx)
    {
        return mData[idx];
    }

    public int GetCount()
    {
        return mData.Count;
    }

    protected override void readRow()
    {
        HDStruct.GuideData data = new HDStruct.GuideData();

        int idx = getInt();
        data.eMissionType = (HDDefine.GuideMissionType)getInt();
        data.eRewardType = (HDDefine.RewardType)getInt();
        data.nRewardValue = getInt();
        data.strGuideComment = getString();
        data.nRewardCondition = getInt();

        // The key is not copied into the entry, and a duplicate key throws during loading.
        mData.Add(idx, data);
    }
}
