/*
 * Loads treasure dungeon monster rows grouped by floor into lists in read order. Each row has a
 * monster range, level, boss flag, time limit, star reward chances, gold and DPS thresholds. The
 * order field is a running counter shared across readRow calls that numbers rows within a floor.
 * GetMonsterInfo falls back to floor 0's list when a floor is missing or too short.
 */
using UnityEngine;
using System.Collections.Generic;

public class TreasureDungeonData : HDDataFile
{
    private Dictionary<int, List<HDStruct.TreasureDungeonMonData>> mData;
    /// <summary>
    /// Restarts at 0 whenever a new floor first appears, so it numbers rows correctly only when
    /// each floor's rows are contiguous in the table.
    /// </summary>
    private int order;

    public TreasureDungeonData() : base("TreasureDungeon")
    {
        mData = new Dictionary<int, List<HDStruct.TreasureDungeonMonData>>();
    }

    public List<HDStruct.TreasureDungeonMonData> GetData(int floor)
    {
        return mData[floor];
    }

    public bool isHave(int floor)
    {
        return mData.ContainsKey(floor);
    }

    public HDStruct.TreasureDungeonMonData GetMonsterInfo(int floor, int idx)
    {
        if (mData.ContainsKey(floor))
        {
            if (mData[floor].Count <= idx)
            {
                // Reads the same position on floor 0; this throws if floor 0 is absent or also too
                // short.
                return mData[0][idx];
            }
            else
            {
                return mData[floor][idx];
            }
        }
        return mData[0][idx];
    }

    public int GetFloorCount()
    {
        return mData.Count;
    }

    public int GetMonsterCount(int floor)
    {
        return mData[floor].Count;
    }

    protected override void readRow()
    {

        HDStruct.TreasureDungeonMonData data = new HDStruct.TreasureDungeonMonData();

        data.nIndex = getInt();
        data.mDungeonType = (HDDefine.DungeonType)getInt();
        data.nFloor = getInt();
        // Takes the counter before knowing whether this row opens a new floor; in that case it is
        // overwritten with 0 below.
        data.nOrder = order;
        data.MonsterIndex.Min = getInt();
        data.MonsterIndex.Max = getInt();
        data.nMonsterLevel = getInt();
        data.bisBoss = (getInt() == 1);
        data.nLimitTime = getInt();

        data.nRewardStar3Percent = getInt();
        data.nRewardStar4Percent = getInt();
        data.nRewardStar5Percent = getInt();
        data.nRewardGold = getInt();

        data.nMinDPS = getInt();
        data.nMidDPS = getInt();
        data.nMaxDPS = getInt();
        data.nInability = getInt();

        if (!mData.ContainsKey(data.nFloor))
        {
            data.nOrder = 0;
            // For rows on floors 1, 1 and 2, the rows get nOrder 0, 1 and 0, and the counter ends
            // at 1.
            order = 0;
            List<HDStruct.TreasureDungeonMonData> mSubData 
                = new List<HDStruct.TreasureDungeonMonData>();
            mSubData.Add(data);
            mData.Add(data.nFloor, mSubData);
            order++;
        }
        else
        {
            mData[data.nFloor].Add(data);
            order++;
        }
    }
}
