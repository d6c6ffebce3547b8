/*
 * Loads per-terrain swing-gauge tuning from the GaugeInfo XML into fixed lookup tables, built once
 * on first access of the Instance singleton. Each GaugeInfo node is keyed by its GaugeState
 * attribute through a string-to-enum table, and its attributes fill a nice-zone time, min and max
 * distance percentages per result level, and a per-club factor. Some result-level bounds are not
 * read from the file but derived from other bounds of the same node. A parse failure is logged and
 * stops at that node, so rows for later terrains stay at their default zeros while earlier rows
 * remain filled.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Globalization;

public class CGaugeData
{
    /// <summary>
    /// Maps the GaugeState attribute text to the terrain enum; an unknown name throws
    /// KeyNotFoundException, which ends Parse through its catch.
    /// </summary>
    private static Dictionary<string, gs.GAUGEFACTORTYPE> GAUGEFACTORTYPEPARSER = new Dictionary<string, gs.GAUGEFACTORTYPE>()
    {
        {"TSHOT", gs.GAUGEFACTORTYPE.GF_TGREEN},
		{"FAIRWAY", gs.GAUGEFACTORTYPE.GF_FAIRWAY},
		{"GREEN", gs.GAUGEFACTORTYPE.GF_GREEN},
		{"HOLE", gs.GAUGEFACTORTYPE.GF_HOLE},
		{"CARA", gs.GAUGEFACTORTYPE.GF_CARA},
		{"SEMIROUGH", gs.GAUGEFACTORTYPE.GF_SEMIROUGH},
		{"HEAVYROUGH", gs.GAUGEFACTORTYPE.GF_HEAVYROUGH},
		{"BUNKER", gs.GAUGEFACTORTYPE.GF_BUNKER},
        {"STONEROAD_AND_OTHER", gs.GAUGEFACTORTYPE.GF_ROAD},
		{"SEMIROUGHFLOAT", gs.GAUGEFACTORTYPE.GF_SEMIROUGHFLOAT},
		{"BUNKEREGG", gs.GAUGEFACTORTYPE.GF_BUNKEREGG},
        {"BUNKERSHOT", gs.GAUGEFACTORTYPE.GF_BUNKERSHOT},
        {"SEMIROUGHSHOT", gs.GAUGEFACTORTYPE.GF_SEMIROUGHSHOT},
        {"HEAVYROUGHSHOT", gs.GAUGEFACTORTYPE.GF_HEAVYROUGHSHOT},
        {"CARTROADSHOT", gs.GAUGEFACTORTYPE.GF_CARTROADSHOT},
        {"SEMIROUGHFLOATSHOT", gs.GAUGEFACTORTYPE.GF_SEMIROUGHFLOATSHOT},
    };
    /// <summary>
    /// Gives the numeric suffix of the per-club attribute read in Parse, e.g. CT_7I reads attribute
    /// Cool10; every club index below CT_COUNT needs an entry here or Parse throws on that club.
    /// </summary>
    private static Dictionary<gs.CLUBTYPE, string> CLUBTYPEPARSER = new Dictionary<gs.CLUBTYPE, string>()
    {
        {gs.CLUBTYPE.CT_1W, "1"},
        {gs.CLUBTYPE.CT_2W, "2"},
        {gs.CLUBTYPE.CT_3W, "3"},
        {gs.CLUBTYPE.CT_4W, "4"},
        {gs.CLUBTYPE.CT_5W, "5"},
        {gs.CLUBTYPE.CT_2I, "6"},
        {gs.CLUBTYPE.CT_3I, "6"},
        {gs.CLUBTYPE.CT_4I, "7"},
        {gs.CLUBTYPE.CT_5I, "8"},
        {gs.CLUBTYPE.CT_6I, "9"},
        {gs.CLUBTYPE.CT_7I, "10"},
        {gs.CLUBTYPE.CT_8I, "11"},
        {gs.CLUBTYPE.CT_9I, "12"},
        {gs.CLUBTYPE.CT_PW, "13"},
        {gs.CLUBTYPE.CT_AW, "14"},
        {gs.CLUBTYPE.CT_SW, "15"},
        {gs.CLUBTYPE.CT_LP, "16"},
        {gs.CLUBTYPE.CT_MP, "17"},
        {gs.CLUBTYPE.CT_SP, "18"},
    };
    public float[] fNiceZoneTime = new float [(int)gs.GAUGEFACTORTYPE.GF_COUNT];
    /// <summary>
    /// Indexed as [result level, terrain], with one row for each level value from 0 through PL_BAD.
    /// </summary>
    public float[,] fImpactZoneMaxDistPercent = new float[(int)gs.PERFECTLEVEL.PL_BAD + 1, (int)gs.GAUGEFACTORTYPE.GF_COUNT];
    public float[,] fImpactZoneMinDistPercent = new float [(int)gs.PERFECTLEVEL.PL_BAD + 1, (int)gs.GAUGEFACTORTYPE.GF_COUNT];
    public float[,] fNiceZoneTimeClubFactor = new float[(int)gs.GAUGEFACTORTYPE.GF_COUNT, (int)gs.CLUBTYPE.CT_COUNT];

    private static CGaugeData s_Instance = null;
    //----------------------------------------------------------------------------------
    public static CGaugeData Instance
    {
        get
        {
            if (s_Instance == null)
            {
                s_Instance = new CGaugeData();
                // Loading happens here on first access; the bool from Parse is not checked, so
                // callers receive the instance with whatever rows were filled.
                s_Instance.Parse("GAMEDATA/GaugeInfo");
            }
            return s_Instance;
        }
    }
    //----------------------------------------------------------------------------------
    private bool Parse(string strFile)
    {
        XMLDoc doc = new XMLDoc(strFile);

        XmlNodeList list = doc.SelectNodes("/db/GaugeInfoSet/GaugeInfo");
        try
        {
            foreach (XmlNode node in list)
            {
                int IDX = (int)GAUGEFACTORTYPEPARSER[node.Attributes["GaugeState"].Value];

                fNiceZoneTime[IDX] = float.Parse(node.Attributes["CoolTime"].Value, CultureInfo.InvariantCulture);
                fImpactZoneMaxDistPercent[(int)gs.PERFECTLEVEL.PL_GREAT, IDX] = float.Parse(node.Attributes["CoolMax"].Value, CultureInfo.InvariantCulture);
                // PERFECT takes GREAT's max as both its own max and its min, so the PERFECT band
                // is pinned to the single value CoolMax.
                fImpactZoneMaxDistPercent[(int)gs.PERFECTLEVEL.PL_PERFECT, IDX] = fImpactZoneMaxDistPercent[(int)gs.PERFECTLEVEL.PL_GREAT, IDX];
                fImpactZoneMinDistPercent[(int)gs.PERFECTLEVEL.PL_PERFECT, IDX] = fImpactZoneMaxDistPercent[(int)gs.PERFECTLEVEL.PL_GREAT, IDX];
                fImpactZoneMinDistPercent[(int)gs.PERFECTLEVEL.PL_MISS, IDX] = float.Parse(node.Attributes["CoolMin"].Value, CultureInfo.InvariantCulture);
                // GREAT's lower bound and MISS's upper bound are the same midpoint of CoolMax and
                // CoolMin, e.g. CoolMax 0.8 and CoolMin 0.4 give 0.6 for both, so those bands meet
                // with no gap; this has to run after both reads above it.
                fImpactZoneMinDistPercent[(int)gs.PERFECTLEVEL.PL_GREAT, IDX] = (fImpactZoneMaxDistPercent[(int)gs.PERFECTLEVEL.PL_GREAT, IDX] + fImpactZoneMinDistPercent[(int)gs.PERFECTLEVEL.PL_MISS, IDX]) * 0.5f;
                fImpactZoneMaxDistPercent[(int)gs.PERFECTLEVEL.PL_MISS, IDX] = (fImpactZoneMaxDistPercent[(int)gs.PERFECTLEVEL.PL_GREAT, IDX] + fImpactZoneMinDistPercent[(int)gs.PERFECTLEVEL.PL_MISS, IDX]) * 0.5f;
                // OK and BAD bands come straight from their own attributes with no derivation.
                fImpactZoneMaxDistPercent[(int)gs.PERFECTLEVEL.PL_OK, IDX] = float.Parse(node.Attributes["OkMax"].Value, CultureInfo.InvariantCulture);
                fImpactZoneMinDistPercent[(int)gs.PERFECTLEVEL.PL_OK, IDX] = float.Parse(node.Attributes["OkMin"].Value, CultureInfo.InvariantCulture);
                fImpactZoneMaxDistPercent[(int)gs.PERFECTLEVEL.PL_BAD, IDX] = float.Parse(node.Attributes["MissMax"].Value, CultureInfo.InvariantCulture);
                fImpactZoneMinDistPercent[(int)gs.PERFECTLEVEL.PL_BAD, IDX] = float.Parse(node.Attributes["MissMin"].Value, CultureInfo.InvariantCulture);

                for (int i = 0; i < (int)gs.CLUBTYPE.CT_COUNT; ++i)
                {
                    // The attribute name is Cool plus the club suffix, e.g. Cool1 for CT_1W; a
                    // missing attribute makes the indexer return null, and reading Value then
                    // throws and ends parsing.
                    fNiceZoneTimeClubFactor[IDX, i] = float.Parse(node.Attributes["Cool" + CLUBTYPEPARSER[(gs.CLUBTYPE)i]].Value, CultureInfo.InvariantCulture);
                }
            }
        }
        catch (Exception exception)
        {
            // Any failure in the loop lands here, is logged, and returns false; rows already
            // parsed keep their values.
            LogManager.Instance.LogUnity("GaugeInfo Exception : " + exception);
            return false;
        }

        return true;
    }
}
