/*
 * Loads per-device screen sizes and graphic-option switches from an XML data file when the manager
 * is constructed. Both tables are keyed by the uppercased model name. Queries look up the
 * uppercased SystemInfo.deviceModel, so matching ignores case. A device missing from the tables
 * gets true for every graphic option and a null resolution. Duplicate model names are logged and
 * the first entry is kept.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Xml;

public class stModel
{
    public string   ModelName;
    public int      Width;
    public int      Height;
};

public class DeviceGraphicOption
{
    public enum GRAPHIC_OPTION
    {
        OPTION_FLARE_ON = 0,
        OPTION_WATER_ON,
        OPTION_LIGHT_ON,
        OPTION_FOG_ON,
        OPTION_TEXTURE_RESET_OFF,
        OPTION_HIDEINPUT_ON,
        OPTION_MAX
    }

    public string ModelName;

    /// <summary>
    /// Indexed by the GRAPHIC_OPTION value, with one slot per member before OPTION_MAX.
    /// </summary>
    public bool[] m_Option = new bool[(int)GRAPHIC_OPTION.OPTION_MAX];

    public bool Parse(XmlElement kElement)
    {
        // Uppercased so it matches GetDeviceModel regardless of case.
        ModelName = kElement.GetAttribute("Name").ToUpper();

        string sKey = string.Empty;
        string str = string.Empty;

        for (int i = 0; (int)GRAPHIC_OPTION.OPTION_MAX > i; ++i)
        {
            // The attribute name comes from EnumToString called with the "OPTION_" argument; if no
            // name is produced, the option defaults to true.
            if (!gs.XMLUtil.EnumToString<GRAPHIC_OPTION>(i, ref sKey, "OPTION_"))
            {
                m_Option[i] = true;
                continue;
            }

            str = kElement.GetAttribute(sKey).ToUpper();
            m_Option[i] = gs.XMLUtil.ParseBoolDefaultTrue(str);
        }

        return true;
    }
}

public class DeviceModelMgr : Singleton<DeviceModelMgr>
{
    private Dictionary<string, stModel> mModelList = new Dictionary<string, stModel>();
    private Dictionary<string, DeviceGraphicOption> mDeviceOption = new Dictionary<string, DeviceGraphicOption>();
    private List<string> mModelDeviceNoHideInput = new List<string>();
    public List<string> ModelDeviceNoHideInput
    {
        get { return mModelDeviceNoHideInput; }
        set { mModelDeviceNoHideInput = value; }
    }
    public DeviceModelMgr()
    {
        Parse("GAMEDATA/ModelList");
    }

    public bool Parse(string strFile)
    {
        XMLDoc kXML = new XMLDoc(strFile, false);
        XmlNodeList modelList = kXML.SelectNodes("/db/AndroidModel_Set/Device_Info");
        foreach (XmlNode node in modelList)
        {
            stModel pModelData = new stModel();
            XmlElement element = node as XmlElement;
            pModelData.ModelName = element.GetAttribute("Name").ToUpper();
            int.TryParse(element.GetAttribute("Width"), out pModelData.Width);
            int.TryParse(element.GetAttribute("Height"), out pModelData.Height);

            // On a duplicate model name the error is logged and the first entry wins.
            if (mModelList.ContainsKey(pModelData.ModelName))
                Singleton<LogManager>.Instance.LogError("Resolution device duplicated[ID:" + pModelData.ModelName + "]");
            else
                mModelList.Add(pModelData.ModelName, pModelData);
        }

        modelList = kXML.SelectNodes("/db/GraphicOption_Set/Device_Info");
        foreach (XmlNode node in modelList)
        {
            DeviceGraphicOption pModelData = new DeviceGraphicOption();
            if (!pModelData.Parse(node as XmlElement))
                continue;

            if (mDeviceOption.ContainsKey(pModelData.ModelName))
                Singleton<LogManager>.Instance.LogError("Graphic Option device duplicated[ID:" + pModelData.ModelName + "]");
            else
                mDeviceOption.Add(pModelData.ModelName, pModelData);
        }
        return true;
    }

    public bool DeviceOption(DeviceGraphicOption.GRAPHIC_OPTION option)
    {
        // An unlisted device enables every option.
        if (!(mDeviceOption.ContainsKey(GetDeviceModel())))
            return true;

        return mDeviceOption[GetDeviceModel()].m_Option[(int)option];
    }

    public stModel getModelResolutionInfo()
    {
        // Returns null for unlisted devices, so callers must check before reading Width or Height.
        if (!mModelList.ContainsKey(GetDeviceModel()))
            return null;

        return mModelList[GetDeviceModel()];
    }

    public string GetDeviceModel()
    {
        return SystemInfo.deviceModel.ToUpper();
    }
}
