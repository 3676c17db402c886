/*
 * Groups package store rows into lists keyed by package number, so one package holds all its items
 * in read order. GetOriginalData hands out the live dictionary itself, so changes a caller makes
 * show up in every later lookup.
 */
using UnityEngine;
using System.Collections.Generic;

public class PackageStore : HDDataFile {
    private Dictionary<int,List<HDStruct.PackageStoreData>> mData;

    public PackageStore():base("PackageStore")
    {
        mData = new Dictionary<int, List<HDStruct.PackageStoreData>>();
    }
    
    public List<HDStruct.PackageStoreData> GetData(int idx)
    {
        return mData[idx];
    }

    public int GetCount()
    {
        // Counts packages, not rows: two packages of three items each give 2.
        return mData.Count;
    }

    public Dictionary<int, List<HDStruct.PackageStoreData>> GetOriginalData()
    {
        return mData;
    }

    protected override void readRow()
    {
        HDStruct.PackageStoreData data = new HDStruct.PackageStoreData();

        // The first column is read into pNum, which is not used; grouping uses nPackageNumber from
        // the second column.
        int pNum = getInt();
        data.nPackageNumber = getInt();
        data.nInNumber = getInt();
        data.nProductType = getInt();
        data.strTitle = getString();
        data.strComment = getString();
        data.nMissionType = getInt();
        data.nMissionCondition = getInt();
        data.nGiveType = getInt();
        data.nGiveValue = getInt();
       
        if (mData.ContainsKey(data.nPackageNumber))
        {
           
            mData[data.nPackageNumber].Add(data);
        }
        else
        {
            List<HDStruct.PackageStoreData> mSubData = new List<HDStruct.PackageStoreData>();
            mSubData.Add(data);
            mData.Add(data.nPackageNumber, mSubData);
        }
    }
}
