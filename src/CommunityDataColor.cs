using UnityEngine;
using System.Xml;

public partial class CommunityData
{
    // an attribute "r,g,b" or "r,g,b,a" of 0..255 values; false, and white, when it is not one
    private static bool ColorTryParse(XmlElement ele, string attribute, out Color color)
    {
        color = new Color(1, 1, 1, 1);
        string[] values = ele.GetAttribute(attribute).Split(',');
        if (values.Length < 3 || values.Length > 4)
            return false;

        // Missing channels stay 1, so "255,0,0" is opaque red, and "128,64,0" gives about (0.502,
        // 0.251, 0, 1).
        float[] rgba = { 1, 1, 1, 1 };
        for (int i = 0; i < values.Length; i++)
        {
            byte value;
            // Any part outside 0..255 or not numeric fails the whole colour and leaves it white.
            if (!byte.TryParse(values[i].Trim(), out value))
                return false;
            rgba[i] = value / 255f;
        }
        color = new Color(rgba[0], rgba[1], rgba[2], rgba[3]);
        return true;
    }
}
