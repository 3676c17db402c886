/*
 * Holds per-dungeon drop chances for one, two and three star results, grouped by dungeon type in
 * read order. GetDungeonDropPer walks a dungeon's list and uses the first row whose floor reaches
 * the requested floor, so each row acts as the upper bound of a floor band.
 */
using System.Collections.Generic;

public class DungeonDropPerData : HDDataFile
{
    private Dictionary<HDDefine.DungeonType, List<HDStruct.DungeonDropPer>> mData;

    public DungeonDropPerData() : base("DungeonDropPer")
    {
        mData = new Dictionary<HDDefine.DungeonType, List<HDStruct.DungeonDropPer>>();
    }

    public int[] GetDungeonDropPer(HDDefine.DungeonType dType, int floor)
    {
        int[] temp = new int[3];

        // Relies on rows sorted by rising nFloor: with rows at floors 10 and 20, floor 15 picks
        // the floor 20 row.
        for(int i = 0; i < mData[dType].Count; i++)
        {
            if(mData[dType][i].nFloor >= floor)
            {
                temp[0] = mData[dType][i].n1Star;
                temp[1] = mData[dType][i].n2Star;
                temp[2] = mData[dType][i].n3Star;

                return temp;
            }
        }

        // A floor above every listed floor returns all zeros.
        return temp;
    }

    protected override void readRow()
    {
        HDStruct.DungeonDropPer data = new HDStruct.DungeonDropPer();
        
        // The first column is read and discarded so the following reads line up.
        getInt();
        HDDefine.DungeonType dType = (HDDefine.DungeonType)getInt();
        data.nFloor = getInt();
        data.n1Star = getInt();
        data.n2Star = getInt();
        data.n3Star = getInt();

        if(mData.ContainsKey(dType))
        {
            mData[dType].Add(data);
        }
        else
        {
            List<HDStruct.DungeonDropPer> subData = new List<HDStruct.DungeonDropPer>();
            subData.Add(data);
            mData.Add(dType, subData);
        }
    }
}
