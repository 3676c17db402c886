/*
 * Loads achievement definitions and keeps them both grouped by achievement type and in one flat
 * list in read order. isCompleteAchiev is the stateful part: it checks a progress count against a
 * type's not-yet-completed entries and flags the first one reached. Repeated calls therefore hand
 * out each achievement code once per load.
 */
using UnityEngine;
using System.Collections.Generic;

public class GPAchivementData : HDDataFile
{
    private Dictionary<HDDefine.AchievementType, List<HDStruct.GPAchievementInfo>> mData;
    private List<HDStruct.GPAchievementInfo> mDirectData;

    public GPAchivementData() : base("Google_Achievement")
    {
        mData = new Dictionary<HDDefine.AchievementType, List<HDStruct.GPAchievementInfo>>();
        mDirectData = new List<HDStruct.GPAchievementInfo>();
    }

    public string isCompleteAchiev(HDDefine.AchievementType aType, int count)
    {
        if (!mData.ContainsKey(aType))
            return string.Empty;

        for (int i = 0; i < mData[aType].Count; i++)
        {
            if (!mData[aType][i].bCompleteFlag)
            {
                // Scans in read order and returns only the first match: with conditions 10 and 50
                // and a count of 60, the first call returns the 10 code and a second call returns
                // the 50 code.
                if (mData[aType][i].nRewardCondition <= count)
                {
                    // The flag is set on the shared entry object, so the flat list returned by
                    // GetData sees it too.
                    mData[aType][i].bCompleteFlag = true;
                    return mData[aType][i].strCode;
                }
            }
        }

        return string.Empty;
    }

    public List<HDStruct.GPAchievementInfo> GetData()
    {
        return mDirectData;
    }

    protected override void readRow()
    {
        HDStruct.GPAchievementInfo data = new HDStruct.GPAchievementInfo();
        data.nIndex = getInt();
        data.eType = (HDDefine.AchievementType)getInt();
        data.strCode = getString();
        data.striOSCode = getString();
        data.nRewardCondition = getInt();
        data.bCompleteFlag = false;

        if (mData.ContainsKey(data.eType))
        {
            mData[data.eType].Add(data);
        }
        else
        {
            List<HDStruct.GPAchievementInfo> subData 
                = new List<HDStruct.GPAchievementInfo>();
            subData.Add(data);
            mData.Add(data.eType, subData);
        }

        mDirectData.Add(data);
    }
}
