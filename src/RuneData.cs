/*
 * Loads rune rows into two views. One is a list per rune type, where position follows read order
 * and serves as the reinforce step; the other is one flat list in overall read order. Both views
 * are filled from each row, so GetData(type, reinforce) and GetData(index) reach the data by
 * different routes.
 */
using UnityEngine;
using System.Collections.Generic;

public class RuneData : HDDataFile
{
    private Dictionary<HDDefine.RuneType, List<HDStruct.RuneInfoData>> mData;
    private List<HDStruct.RuneInfoData> mDataForIndex;

    public RuneData() : base("Rune")
    {
        mData = new Dictionary<HDDefine.RuneType, List<HDStruct.RuneInfoData>>();
        mDataForIndex = new List<HDStruct.RuneInfoData>();
    }

    public HDStruct.RuneInfoData GetData(HDDefine.RuneType dType, int reinforce)
    {
        // reinforce is used as a list position, not matched against the stored nRuneReinforce
        // value.
        return mData[dType][reinforce];
    }

    public HDStruct.RuneInfoData GetData(int index)
    {
        // index is a position in read order across all types, not the nIndex column.
        return mDataForIndex[index];
    }

    public int GetReinforceCount(HDDefine.RuneType dType)
    {
        return mData[dType].Count;
    }

    protected override void readRow()
    {
        HDStruct.RuneInfoData data = new HDStruct.RuneInfoData();

        data.nIndex = getInt();
        data.eRuneType = (HDDefine.RuneType)getInt();
        data.nRuneReinforce = getInt();
        data.nUseCost = getInt();
        // The sell cost, mix cost, ability value and completion time go into SecValue wrappers,
        // each created before its Value is set.
        data.nSellCost = new SecValueInt32();
        data.nSellCost.Value = getInt();
        data.nMixCost = new SecValueInt32();
        data.nMixCost.Value = getInt();
        data.sRuneAbilityValue = new SecValueFloat();
        data.sRuneAbilityValue.Value = getFloat();
        data.sRuneCompleteTime = new SecValueInt32();
        data.sRuneCompleteTime.Value = getInt();

        if (!mData.ContainsKey(data.eRuneType))
        {
            List<HDStruct.RuneInfoData> subData = new List<HDStruct.RuneInfoData>();
            subData.Add(data);
            mData.Add(data.eRuneType, subData);
        }
        else
        {
            mData[data.eRuneType].Add(data);
        }

        mDataForIndex.Add(data);
    }
}
