/*
 * Loads skills into a nested lookup by grade, tier and use type that ends in lists kept in read
 * order, and also into one flat list. The constructor builds the grade and tier levels in advance,
 * so readRow only has to add use type lists. While reading, each skill's mOrder is set to its
 * position in its list, so GetData with that order returns the same skill.
 */
using UnityEngine;
using System.Collections.Generic;

public class SkillData : HDDataFile
{
    private Dictionary<HDDefine.Grade, Dictionary<int, Dictionary<HDDefine.SkillUseType, List<HDStruct.SkillInfo>>>> mData;
    private List<HDStruct.SkillInfo> mSkillData;

    public SkillData() : base("Skill")
    {
        mData = new Dictionary<HDDefine.Grade, Dictionary<int, Dictionary<HDDefine.SkillUseType, List<HDStruct.SkillInfo>>>>();
        // Grades cast from 0 to 6 and tiers 0 to 4 exist before any row is read; a row with a
        // grade or tier outside those ranges throws KeyNotFoundException in readRow.
        for(int i = 0; i < 7; i++)
        {
            mData.Add((HDDefine.Grade)i, new Dictionary< int, Dictionary<HDDefine.SkillUseType, List<HDStruct.SkillInfo>>>());

            for(int j = 0; j < 5; j++)
            {
                mData[(HDDefine.Grade)i].Add(j, new Dictionary<HDDefine.SkillUseType, List<HDStruct.SkillInfo>>());
            }
        }

        mSkillData = new List<HDStruct.SkillInfo>();
    }

    public List<HDStruct.SkillInfo> GetListData(HDDefine.Grade grade, int tier, HDDefine.SkillUseType useType)
    {
        // Throws if no skill of this use type was read for the grade and tier, since use type
        // lists are made only when a row needs them.
        return mData[grade][tier][useType];
    }

    public HDStruct.SkillInfo GetData(HDDefine.Grade grade, int tier, HDDefine.SkillUseType useType, int order)
    {
        return mData[grade][tier][useType][order];
    }

    public HDStruct.SkillInfo GetSkillData(int index)
    {
        // index is a position in read order, not the mIndex column.
        return mSkillData[index];
    }

    protected override void readRow()
    {
        HDStruct.SkillInfo data = new HDStruct.SkillInfo();
        data.mIndex = getInt();
        data.mName = getString();
        data.mComment = getString();
        data.mImageName = getString();
        data.mUseType = (HDDefine.SkillUseType)getInt();
        data.mSkillType = (HDDefine.SkillType)getInt();
        data.mPurposeType = (HDDefine.SkillPurposeType)getInt();
        data.mTargetType = (HDDefine.SkillTargetType)getInt();
        data.mRetainTime = getInt();
        data.mCoolTime = getInt();
        data.mAbilityPercent.Min = getFloat();
        data.mAbilityPercent.Max = getFloat();
        data.mMaxLevel = getInt();
        data.mLevelPerAcc = getFloat();
        data.mUpgradeCost = getInt();
        data.mUpgradeCostAcc = getInt();
        data.mAttributeStoneCost = getInt();
        data.mAttributeStoneCostAcc = getInt();
        data.mSkillGrade = (HDDefine.Grade)getInt();
        data.mSkillTier = getInt();

        if(mData[data.mSkillGrade][data.mSkillTier].ContainsKey(data.mUseType))
        {
            // mOrder is the list size before adding: three skills read for one grade, tier and use
            // type get orders 0, 1 and 2.
            data.mOrder = mData[data.mSkillGrade][data.mSkillTier][data.mUseType].Count;
            mData[data.mSkillGrade][data.mSkillTier][data.mUseType].Add(data);
            mSkillData.Add(data);
        }
        else
        {
            List<HDStruct.SkillInfo> subData = new List<HDStruct.SkillInfo>();
            data.mOrder = 0;
            subData.Add(data);
            mData[data.mSkillGrade][data.mSkillTier].Add(data.mUseType, subData);
            mSkillData.Add(data);
        }
    }
}
