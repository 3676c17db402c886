/*
 * Loads ticket store products into the same ItemStoreData shape the item store uses, keyed by the
 * row's first column, with lookup by key or by product type.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Security;

public class TicketStore : HDDataFile
{
    private Dictionary<int, HDStruct.ItemStoreData> mData;

    public TicketStore() : base("TicketStore")
    {
        mData = new Dictionary<int, HDStruct.ItemStoreData>();
    }

    public HDStruct.ItemStoreData GetData(int idx)
    {
        return mData[idx];
    }

    public HDStruct.ItemStoreData GetDataToProduct(int ProductType)
    {
        // Probes keys 0 through Count - 1, assuming dense keys from 0. A missing key in that range
        // throws, and keys at Count or above are not searched.
        for (int i = 0; i < mData.Count; i++)
        {
            if (mData[i].nProductType == ProductType)
                return mData[i];
        }
        // When no product type matches, the key 0 entry is returned.
        return mData[0];
    }


    public int GetCount()
    {
        return mData.Count;
    }

    protected override void readRow()
    {
        HDStruct.ItemStoreData data = new HDStruct.ItemStoreData();

        int idx = getInt();
        data.nProductType = getInt();
        data.strTitle = getString();
        data.strComment = getString();
        data.nPaymentType = getInt();
        data.nCost = getInt();
        data.nGiveValue = getInt();

        mData.Add(idx, data);
    }

}
