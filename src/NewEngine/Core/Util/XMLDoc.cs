using System.Xml;
using UnityEngine;

// a game-data table: the XML text asset of that name under Resources
public class XMLDoc
{
	private XmlDocument m_Doc = new XmlDocument();

	public XMLDoc(string file) : this(file, true)
	{
	}

	// a table that cannot be loaded is logged as an error, or as a warning when bLogError is false
	public XMLDoc(string file, bool bLogError)
	{
		TextAsset asset = Resources.Load(file) as TextAsset;
		try
		{
			if (asset == null)
				throw new System.IO.FileNotFoundException("no text asset " + file);
			m_Doc.LoadXml(asset.text);
		}
		catch (System.Exception e)
		{
			m_Doc = new XmlDocument();
			if (bLogError)
				Singleton<LogManager>.Instance.LogError("XMLDoc " + file + " : " + e.Message);
			else
				Singleton<LogManager>.Instance.LogUnityWarning("XMLDoc " + file + " : " + e.Message);
		}
	}

	// the matching nodes; none when the table did not load
	public XmlNodeList SelectNodes(string xpath)
	{
		return m_Doc.SelectNodes(xpath);
	}
}
