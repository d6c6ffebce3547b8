using System.Xml;

// a row of StatData's AbilityData_Set: the range of levels it holds for
public class AbilityData
{
	public int m_nStartLevel = 0;
	public int m_nEndLevel = 0;

	public bool Parse( XmlElement element )
	{
		if( !int.TryParse( element.GetAttribute( "StartLevel" ), out m_nStartLevel ) ) return false;
		if( !int.TryParse( element.GetAttribute( "EndLevel" ), out m_nEndLevel ) ) return false;
		return m_nStartLevel <= m_nEndLevel;
	}
}
