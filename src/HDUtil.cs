using UnityEngine;
using System.Globalization;

public static class HDUtil
{
    /// <summary>
    /// "RRGGBB" or "RRGGBBAA" to a colour; without alpha it is opaque.
    /// </summary>
    public static Color hexToColor(string hex)
    {
        if (hex.Length == 6)
            hex += "FF";

        uint rgba = uint.Parse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
        return new Color((rgba >> 24) / 255f, ((rgba >> 16) & 0xFF) / 255f, ((rgba >> 8) & 0xFF) / 255f, (rgba & 0xFF) / 255f);
    }
}
