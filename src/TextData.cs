/*
 * Loads localized text: each row has a code key followed by one string per language, stored in
 * five dictionaries keyed by country codes cast from 0 to 4. GetText looks a key up in the
 * language selected on DataManager and returns the key itself when no text exists.
 */
using UnityEngine;
using System.Collections.Generic;

public class TextData : HDDataFile
{
    private Dictionary<HDDefine.HDCountryCode, Dictionary<string, string>> mData;

    public TextData() : base("Text")
    {
        mData = new Dictionary<HDDefine.HDCountryCode,
            Dictionary<string, string>>();
    }

    public Dictionary<string, string> GetData(int idx)
    {
        return mData[(HDDefine.HDCountryCode)idx];
    }

    public string GetText(string codeKey)
    {
        if (mData[DataManager.instance.m_eCountryCode].ContainsKey(codeKey))
        {
            return mData[DataManager.instance.m_eCountryCode][codeKey];
        }
        else
        {
            return codeKey;
        }
    }
    
    protected override void readRow()
    {
        // The first row creates all five tables; later rows find KR present and skip this step.
        if (!mData.ContainsKey(HDDefine.HDCountryCode.KR))
        {
            for(int i = 0; i < 5; i++)
            {
                Dictionary<string, string> subdata = new Dictionary<string, string>();
                mData.Add((HDDefine.HDCountryCode)i, subdata);
            }
        }
        int idx = getInt();
        string strCode = getString();


        for (int i = 0; i < 5; i++)
        {
            // Strings are read in country code order from 0 to 4, and a repeated code key throws
            // here.
            mData[(HDDefine.HDCountryCode)i].Add(strCode, getString());
        }
    }
}
