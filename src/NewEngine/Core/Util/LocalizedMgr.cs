using System.Collections.Generic;
using System.Xml;

// the game's texts by key, from the string table GAMEDATA/LocalText
public class LocalizedMgr : Singleton<LocalizedMgr>
{
	private Dictionary<string, string> m_Texts = new Dictionary<string, string>();

	public LocalizedMgr()
	{
		XMLDoc doc = new XMLDoc("GAMEDATA/LocalText");
		foreach (XmlNode node in doc.SelectNodes("/db/Text_Set/Text"))
		{
			XmlElement element = node as XmlElement;
			m_Texts[element.GetAttribute("Key")] = element.GetAttribute("Value");
		}
	}

	public string GetLocalText(string key)
	{
		return GetLocalText(key, true);
	}

	// the key itself where the table has no text for it; bLogMissing logs that
	public string GetLocalText(string key, bool bLogMissing)
	{
		string text;
		if (m_Texts.TryGetValue(key, out text))
			return text;
		if (bLogMissing)
			Singleton<LogManager>.Instance.LogUnityWarning("no local text " + key);
		return key;
	}
}
