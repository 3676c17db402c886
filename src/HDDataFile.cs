using UnityEngine;
using System.Globalization;
using System.IO;

/// <summary>
/// Base of the data tables: Resources/Data/&lt;name&gt;.txt, tab-separated, the first line holds the
/// column names. Load calls readRow once a row, and the getters read the row's next column.
/// </summary>
public abstract class HDDataFile
{
    private string mFileName;
    private string[] mColumns;
    private int mColumnIndex;

    public HDDataFile(string fileName)
    {
        mFileName = fileName;
    }

    public void Load()
    {
        TextAsset asset = Resources.Load<TextAsset>("Data/" + mFileName);
        if (asset == null)
            throw new FileNotFoundException("No data table " + mFileName);

        string[] lines = asset.text.Split('\n');
        for (int i = 1; i < lines.Length; i++)
        {
            string line = lines[i].TrimEnd('\r');
            if (line.Length == 0)
                continue;

            mColumns = line.Split('\t');
            mColumnIndex = 0;
            readRow();
        }
    }

    protected abstract void readRow();

    protected int getInt()
    {
        return int.Parse(getString(), CultureInfo.InvariantCulture);
    }

    protected float getFloat()
    {
        return float.Parse(getString(), CultureInfo.InvariantCulture);
    }

    protected string getString()
    {
        return mColumns[mColumnIndex++];
    }
}
