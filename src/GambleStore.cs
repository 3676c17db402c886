/*
 * Loads gamble store entries keyed by the first column of each row. GetData looks an entry up by
 * that key and throws if it is absent.
 */
using UnityEngine;
using System.Collections.Generic;

public class GambleStore : HDDataFile
{
    private Dictionary <int, HDStruct.GambleStoreData> mData;

    public GambleStore() : base("GambleStore")
    {
        mData = new Dictionary<int, HDStruct.GambleStoreData>();
    }

    public HDStruct.GambleStoreData GetData(int idx)
    {
        return mData[idx];
    }

    public int GetCount()
    {
        return mData.Count;
    }

    protected override void readRow()
    {
        HDStruct.GambleStoreData data = new HDStruct.GambleStoreData();
        int idx = getInt();

        data.strTitle = getString();
        data.strComment = getString();
        data.nGiveType = getInt();
        data.nGiveValue = getInt();

        // A repeated key in the table makes Add throw during loading.
        mData.Add(idx, data);
    }

}
