/*
 * Loads magic stone store entries keyed by their own index column. GetData throws for an unknown
 * index, and a duplicate index throws while loading.
 */
using UnityEngine;
using System.Collections.Generic;

public class MagicStoneStore : HDDataFile
{
    private Dictionary<int, HDStruct.MagicStoneStoreData> mData;

    public MagicStoneStore() : base("MagicStoneStore")
    {
        mData = new Dictionary<int, HDStruct.MagicStoneStoreData>();
    }

    public HDStruct.MagicStoneStoreData GetData(int idx)
    {
        return mData[idx];
    }

    protected override void readRow()
    {
        HDStruct.MagicStoneStoreData data = new HDStruct.MagicStoneStoreData();

        data.nIndex = getInt();
        data.strTitle = getString();
        data.strComment = getString();
        data.nGiveType = getInt();
        // nGivedDay sits between the give type and the give value, matching the table's column
        // order.
        data.nGivedDay = getInt();
        data.nGiveValue = getInt();

        mData.Add(data.nIndex, data);
    }
}
