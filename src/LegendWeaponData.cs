/*
 * Loads legendary forge rows into a list in read order. Each row has up to three unlock
 * conditions, a cost, an attribute stone need and a per-level transcend experience table. Lookups
 * go by list position or by searching for a weapon index. GetWeaponNo turns a weapon index into a
 * one-based position, with 0 meaning not found.
 */
using UnityEngine;
using System.Collections.Generic;

public class LegendWeaponData : HDDataFile
{
    private List<HDStruct.LegendForgeData> mData;

    public LegendWeaponData() : base("LegendForge")
    {
        mData = new List<HDStruct.LegendForgeData>();
    }

    public HDStruct.LegendForgeData GetData(int order)
    {
        return mData[order];
    }

    public int GetCount()
    {
        return mData.Count;
    }

    public int GetWeaponNo(int WeaponIndex)
    {
        for(int i =0; i < mData.Count;i++)
        {
            if(mData[i].nWeaponIndex == WeaponIndex)
            {
                // One-based: the second row gives 2, which leaves 0 free to mean no match.
                return i + 1;
            }
        }

        return 0;
    }

    public HDStruct.LegendForgeData GetDataFromNo(int WeaponIndex)
    {
        for(int i = 0; i < mData.Count;i++)
        {
            if(mData[i].nWeaponIndex == WeaponIndex)
            {
                return mData[i];
            }
        }

        // An unknown weapon index falls back to the first row.
        return mData[0];
    }
    

    protected override void readRow()
    {
        HDStruct.LegendForgeData data = new HDStruct.LegendForgeData();

        data.nIndex = getInt();
        data.nWeaponIndex = getInt();
        data.eOpenType1 = (HDDefine.LegendForgeOpenType)getInt();
        data.nTarget1 = getInt();
        data.nConditionValue1 = getInt();
        data.eOpenType2 = (HDDefine.LegendForgeOpenType)getInt();
        data.nTarget2 = getInt();
        data.nConditionValue2 = getInt();
        data.eOpenType3 = (HDDefine.LegendForgeOpenType)getInt();
        data.nTarget3 = getInt();
        data.nConditionValue3 = getInt();
        data.nCost = new SecValueInt32();
        // Cost is kept in a SecValueInt32 wrapper, created first and then set through Value.
        data.nCost.Value = getInt();
        data.nNeedAttributeStone = getInt();

        // Each row holds exactly Common.TranscendMaxLevel experience columns, read in order after
        // the fixed fields.
        data.vTranscendExp = new int[Common.TranscendMaxLevel];
        for(int i = 0; i < Common.TranscendMaxLevel; i++)
        {
            data.vTranscendExp[i] = getInt();
        }

        mData.Add(data);
    }
}
