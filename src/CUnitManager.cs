/*
 * Converts metric game values (meters, Celsius) into the units a language setting calls for and
 * supplies the matching unit suffix. SetOption derives five flags from a language code, and every
 * Get method reads only those flags. All flags start false, so values stay metric until SetOption
 * runs. For each quantity, the value method and its unit-string method test the same flags in the
 * same order, so a number and its suffix always agree.
 */
using UnityEngine;

public class CUnitManager : Singleton<CUnitManager>
{
    private const string STR_YARD = "yd";
    private const string STR_METER = "m";
    private const string STR_FEET = "ft";

    private static float M2Y = 1.093613f; // 1.0936133333333333333333333333333
    private static float M2F = 3.28084f;  // 3.2808399999999

    private bool m_bUseYardForDistance = false;
    private bool m_bUseFeetForHeight = false;
    private bool m_bUseYardForHeight = false;
    private bool m_bUseYardForWindSpeed = false;
    private bool m_bUseFahrenheitForTemperature = false;

    public void SetOption(NetMessage.eLANGUAGE_CODE eType)
    {
        // Only ENG, JPN, ZHCN and ZHTW get yards for distance. For height, ENG gets feet, the
        // other three get yards, and every other code stays in meters.
        m_bUseYardForDistance = (eType == NetMessage.eLANGUAGE_CODE.LOCALE_ENG || eType == NetMessage.eLANGUAGE_CODE.LOCALE_JPN || eType == NetMessage.eLANGUAGE_CODE.LOCALE_ZHCN || eType == NetMessage.eLANGUAGE_CODE.LOCALE_ZHTW);
        m_bUseFeetForHeight = (eType == NetMessage.eLANGUAGE_CODE.LOCALE_ENG);
        m_bUseYardForHeight = (eType == NetMessage.eLANGUAGE_CODE.LOCALE_JPN || eType == NetMessage.eLANGUAGE_CODE.LOCALE_ZHCN || eType == NetMessage.eLANGUAGE_CODE.LOCALE_ZHTW);
        m_bUseYardForWindSpeed = (eType == NetMessage.eLANGUAGE_CODE.LOCALE_ENG);
        m_bUseFahrenheitForTemperature = (eType == NetMessage.eLANGUAGE_CODE.LOCALE_ENG);
    }

    public float GetDistanceValue(float meter)
    {
        if (m_bUseYardForDistance == true)
        {
            // The yard result is rounded to one decimal, but the meter branch is returned
            // unrounded. For example, 100 m becomes 109.3613, times 10 is 1093.613, which rounds
            // to 1094, giving 109.4 yd.
            return Mathf.Round((meter * M2Y) * 10) / 10.0f;
        }

        return meter;
    }

    public string GetDistanceString(float meter, string format = "n1")
    {
        // The default "n1" format adds group separators and one decimal using the current culture,
        // so 1234.5 can show as "1,234.5m".
        return GetDistanceValue(meter).ToString(format) + GetDistanceUnitString();
    }

    public string GetDistanceUnitString()
    {
        if (m_bUseYardForDistance == true)
        {
            return STR_YARD;
        }

        return STR_METER;
    }

    public float GetHeightValue(float meter)
    {
        // Feet is tested before yards; no language code sets both flags, so the order only matters
        // if that changes.
        if (m_bUseFeetForHeight == true)
        {
            return meter * M2F;
        }
        else if (m_bUseYardForHeight == true)
        {
            return meter * M2Y;
        }

        return meter;
    }

    public string GetHeightString(float meter, string format = "n1")
    {
        return GetHeightValue(meter).ToString(format) + GetHeightUnitString();
    }

    public string GetHeightUnitString()
    {
        if (m_bUseFeetForHeight == true)
        {
            return STR_FEET;
        }
        else if (m_bUseYardForHeight == true)
        {
            return STR_YARD;
        }

        return STR_METER;
    }

    public string GetWindSpeedUnitString()
    {
        // This only picks a suffix; there is no matching wind-speed value method here, so callers
        // must convert the number themselves.
        if (m_bUseYardForWindSpeed == true)
        {
            return STR_YARD;
        }

        return STR_METER;
    }

    public float GetTemperatureValue(float celsius)
    {
        if (m_bUseFahrenheitForTemperature == true)
        {
            // Celsius to Fahrenheit: 25 becomes 25 * 1.8 + 32 = 77.
            return celsius * 1.8f + 32;
        }

        return celsius;
    }
}
