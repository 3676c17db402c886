/*
 * Loads monster stats keyed by the monster index column, with each stat given as a base value and
 * a per-level increment.
 */
using UnityEngine;
using System.Collections.Generic;

public class MonsterData : HDDataFile {

    private Dictionary <int, HDStruct.MonsterInfoData> mData;

    public MonsterData() : base("Monster")
    {
        mData = new Dictionary<int, HDStruct.MonsterInfoData>();			
    }

    public HDStruct.MonsterInfoData GetData(int idx)
    {
        return mData[idx];
    }

    protected override void readRow()
    {
        HDStruct.MonsterInfoData data = new HDStruct.MonsterInfoData();
        // The first column is read into idx, which is not used as the key; entries are keyed by
        // MonsterIndex from the second column.
        int idx = getInt();

        data.MonsterIndex = getInt();
        data.MonsterName = getString();
        data.PrefabName = getString();
        data.PrefabSkinName = getString();
        data.Hp = getInt();
        data.HpLevelPerAcc = getInt();
        data.Def = getInt();
        data.DefLevelPerAcc = getInt();
        data.Dex = getInt();
        data.DexLevelPerAcc = getInt();
        // Only a stored 1 marks a healer.
        data.isHealer = (getInt() == 1);
        data.Heal = getInt();
        data.HealLevelPerAcc = getInt();
        data.HealSec = getInt();
        data.Exp = getInt();
        data.ExpLevelPerAcc = getInt();
        data.Gold = getInt();
        data.GoldLevelPerAcc = getInt();
        data.attributeType = (HDDefine.AttributeType)getInt();

        // Two rows with the same MonsterIndex make Add throw during loading.
        mData.Add(data.MonsterIndex, data);
    }
}
