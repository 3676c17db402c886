/*
 * Loads hero job rows keyed by their own index. Each row has two abilities, each given as a type,
 * base value, growth value and text, plus reinforce, unlock and sprite values. GetData substitutes
 * the job at key 0 for any unknown index.
 */
using UnityEngine;
using System.Collections.Generic;

public class HeroJobData : HDDataFile
{
    private Dictionary<int, HDStruct.HeroJobLocalData> mData;

    public HeroJobData() : base("VillageHeroJob")
    {
        mData = new Dictionary<int, HDStruct.HeroJobLocalData>();
    }

    public HDStruct.HeroJobLocalData GetData(int idx)
    {
        if(mData.ContainsKey(idx))
        {
            return mData[idx];
        }
        else
        {
            // Unknown indexes get the key 0 job; if the table has no key 0, this throws
            // KeyNotFoundException.
            return mData[0];
        }
    }

    public int GetCount()
    {
        return mData.Count;
    }

    protected override void readRow()
    {
        HDStruct.HeroJobLocalData data = new HDStruct.HeroJobLocalData();

        data.mIndex = getInt();
        data.mJobName = getString();
        data.mAbility1Type = (HDDefine.HeroJobAbilityType)getInt();
        // Ability values are read as floats while costs stay integers; this column order must
        // match the table.
        data.mAbility1Value = getFloat();
        data.mAbility1Acc = getFloat();
        data.mAbility1Comment = getString();
        data.mAbility2Type = (HDDefine.HeroJobAbilityType)getInt();
        data.mAbility2Value = getFloat();
        data.mAbility2Acc = getFloat();
        data.mAbility2Comment = getString();
        data.mReinforceCost = getInt();
        data.mReinforceCostAcc = getInt();
        data.mOpenType = (HDDefine.JobOpenType)getInt();
        data.mOpenCost = getInt();
        data.mNeedVillageCost = getInt();
        data.nHeroSpriteIndex = getInt();
        mData.Add(data.mIndex, data);
    }
}
