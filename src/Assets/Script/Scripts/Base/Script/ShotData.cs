/*
 * Loads recorded shot sequences for one hole from XML and serves them grouped first by tee, then
 * by sequence length, then by case position. Parse keeps only the elements for the requested tee
 * and holecup, cuts them into sequences that each start at shot 1, and hands each one to
 * AddShotData. AddShotData files it under a CShotDataTeeEntity, which files it under a
 * CShotDataShotcountEntity keyed by its length. Callers pick a case with GetRandomCase(tee,
 * shotcount) and pass that case into GetShotData. Lookups return -1 or null until InitHole has
 * loaded data, and again after EndGame.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;
using System.Globalization;

/// <summary>
/// One point of a shot sequence: m_nIndex is the 1-based shot number from the file's shot
/// attribute, and the x and z values come straight from the file.
/// </summary>
public class CShotDataShotEntity
{
	public int m_nIndex = 0;  // 몇 번째 샷
	public float m_fTargetX = 0;
	public float m_fTargetZ = 0;	
	
	public CShotDataShotEntity( int index, float x, float z )
	{
		m_nIndex = index;
		m_fTargetX = x;
		m_fTargetZ = z;
	}
}
/// <summary>
/// Holds every sequence that has m_nShotcount points; each inner list is one case, addressed by its
/// position in m_listShot.
/// </summary>
public class CShotDataShotcountEntity
{
	public int m_nShotcount;     // N 타
	public List< List<CShotDataShotEntity> > m_listShot = new List< List<CShotDataShotEntity> >();	
	
	public CShotDataShotcountEntity( int shotcount )
	{
		m_nShotcount = shotcount;
	}
	public void AddShotData( List<CShotDataShotEntity> shotdatalist )
	{
		m_listShot.Add(shotdatalist);
	}
	/// <summary>
	/// shotindex is a zero-based position in the case's list. Past the end it falls back to
	/// position m_nShotcount-1, which is the last entry when lists are filed by CShotDataTeeEntity,
	/// since that keys them by their length. For example, a 3-point case asked for position 5
	/// returns position 2. An out-of-range caseindex throws.
	/// </summary>
	public CShotDataShotEntity GetShotData( int caseindex, int shotindex )
	{
		if( m_listShot[caseindex].Count > shotindex ) // 데이터에 해당 샷이 있다면?
		{
			return m_listShot[caseindex][shotindex];
		}
		else 	// N 타만에 홀인하는 2,000명 중 1명은?
		{
			return m_listShot[caseindex][ m_nShotcount-1 ]; // 최대샷 데이터를 넘겨준다
		}		
	}
	/// <summary>
	/// Returns a drawn case position, or -1 when there are no cases or the drawn case is empty; the
	/// range passed to GetRandomInt is 0 to nCount-1.
	/// </summary>
	public int GetRandomCase()
	{
		int nCount = m_listShot.Count;
		if( nCount > 0 )
		{
			int nRandom = CUtilPlugin.Instance.GetRandomInt( 0, nCount-1 );
			if( m_listShot[nRandom].Count > 0 )
			{
				return nRandom;
			}
		}
		return -1;
	}
}
public class CShotDataTeeEntity
{
	public int m_nTeeIndex = 0;
	
	public Dictionary< int, CShotDataShotcountEntity > m_CShotDataShotcountEntity = new Dictionary<int, CShotDataShotcountEntity>();

	public CShotDataTeeEntity( int teeindex )
	{
		m_nTeeIndex = teeindex;
	}
	/// <summary>
	/// The list length is the key, so a 4-point list goes into the bucket for 4, which is created
	/// on first use.
	/// </summary>
	public void AddShotData( List<CShotDataShotEntity> shotdatalist )
	{		
		int nShotcount = shotdatalist.Count;
		if( !m_CShotDataShotcountEntity.ContainsKey( nShotcount ) )
		{
			m_CShotDataShotcountEntity.Add( nShotcount, new CShotDataShotcountEntity(nShotcount) );
		}
		m_CShotDataShotcountEntity[nShotcount].AddShotData(shotdatalist);
	}
	/// <summary>
	/// Returns null when no sequence of that length was loaded for this tee.
	/// </summary>
	public CShotDataShotEntity GetShotData( int shotcount, int caseindex, int shotindex )
	{
		if( m_CShotDataShotcountEntity.ContainsKey( shotcount ) )
		{
			return m_CShotDataShotcountEntity[shotcount].GetShotData(caseindex, shotindex);
		}
		return null;
	}
	/// <summary>
	/// Returns -1 when no sequence of that length was loaded for this tee.
	/// </summary>
	public int GetRandomCase( int shotcount )
	{
		if( m_CShotDataShotcountEntity.ContainsKey( shotcount ) )
		{
			return m_CShotDataShotcountEntity[shotcount].GetRandomCase();
		}
		return -1;
	}
}
public class CShotDataScript
{
	/// <summary>
	/// Keyed by tee; Parse files every sequence under the tee it was asked for.
	/// </summary>
	public Dictionary< int, CShotDataTeeEntity > m_CShotDataTeeEntity = new Dictionary<int, CShotDataTeeEntity>();
	
	#region Singleton
	static CShotDataScript s_Instance = null;
	public static CShotDataScript Instance
	{
		get
		{
			if( s_Instance == null )
			{
				s_Instance = new CShotDataScript();
			}
			return s_Instance;
		}
	}
	#endregion
	
	/// <summary>
	/// Builds the resource path from course and hole, so course 2, hole 5 reads SHOTDATA/c2h5; the
	/// bool from Parse is discarded.
	/// </summary>
	public void InitHole( int courseindex, int holeindex, int teeindex, int holecupindex )
	{
		Parse( "SHOTDATA/c"+courseindex+"h"+holeindex, teeindex, holecupindex );
	}
	public void EndGame()
	{
		m_CShotDataTeeEntity.Clear();
	}
	/// <summary>
	/// Walks ShotData elements in document order. A shot value of 1 closes the sequence being built
	/// and starts a new one. An element is accepted only if its shot is 1 or one more than the
	/// previous element's shot. A parse exception is logged and returns false, and any sequences
	/// filed before it stay loaded.
	/// </summary>
	bool Parse(string strFile, int teeindex, int holecupindex)
	{
		// Clearing first makes each load replace the previous hole's data rather than add to it.
		m_CShotDataTeeEntity.Clear();
		int nPreShotIndex = 0;
		List<CShotDataShotEntity> listShotData = new List<CShotDataShotEntity>();
		XMLDoc xmlDoc = new XMLDoc(strFile);
		XmlNodeList nodelist = xmlDoc.SelectNodes("/db/ShotDataSet/ShotData");		
		try{
			foreach (XmlNode Node in nodelist)
	        {
	            XmlElement element = Node as XmlElement;
				if( element == null ) continue;
				
				if( teeindex != int.Parse( element.GetAttribute( "tee" ) ) ) // HoleData 및 한 홀에 여러 티잉그라운드 데이터가 존재한다
					continue;
				if( holecupindex != int.Parse( element.GetAttribute( "holecup" ) ) ) // 샷 데이터에 해당 컵이 없다면? (테스트 : 1/15 컵이 15개)
					continue;
				
				int shotindex = int.Parse( element.GetAttribute( "shot" ) );
				float x = float.Parse( element.GetAttribute( "x" ), CultureInfo.InvariantCulture );
				float z = float.Parse( element.GetAttribute( "z" ), CultureInfo.InvariantCulture );
				if( shotindex == 1 && listShotData.Count > 0 ) // 1부터 시작 1개 이상 완료된다.
				{
					AddShotData( teeindex, listShotData );
					listShotData = new List<CShotDataShotEntity>();
				}
				
				// nPreShotIndex advances even for a rejected element, so for shots 1, 2, 4, 5 the
				// 4 is logged and skipped, the 5 is then accepted, and the stored list holds 1, 2
				// and 5.
				if( 1 == shotindex || nPreShotIndex+1 == shotindex ) // 샷 순서 정상 여부
				{
					CShotDataShotEntity CData = new CShotDataShotEntity( shotindex, x, z );
					listShotData.Add( CData );
				}
				else // 데이터 파일이 잘못 되었을 경우 체크합니다. -_-a
				{
					Singleton<LogManager>.Instance.Log("CShotDataScript Exception : previous shot " + nPreShotIndex + ", current shot " + shotindex + ", x " + x + ", z " + z);
				}
				nPreShotIndex = shotindex;
			}
			// Files the final sequence, which has no following shot 1 to close it.
			if( listShotData.Count > 0 )
			{
				AddShotData( teeindex, listShotData );
			}
		}catch (System.Exception ex)
		{
			Singleton<LogManager>.Instance.LogError("CShotDataScript Exception : " + ex);
			return false;
		}
		return true;
	}	
	/// <summary>
	/// Groups the list under teeindex, creating the tee entry on first use, and then under its
	/// length.
	/// </summary>
	public void AddShotData( int teeindex, List<CShotDataShotEntity> shotdatalist )
	{
		if( !m_CShotDataTeeEntity.ContainsKey( teeindex ) )
		{
			m_CShotDataTeeEntity.Add( teeindex, new CShotDataTeeEntity(teeindex) );
		}
		m_CShotDataTeeEntity[teeindex].AddShotData(shotdatalist);
	}
	public int GetRandomCase( int teeindex, int shotcount )
	{
		if( m_CShotDataTeeEntity.ContainsKey( teeindex ) )
		{
			return m_CShotDataTeeEntity[teeindex].GetRandomCase(shotcount);
		}
		return -1;
	}
	public CShotDataShotEntity GetShotData( int teeindex, int shotcount, int caseindex, int shotindex )
	{
		if( m_CShotDataTeeEntity.ContainsKey( teeindex ) )
		{
			return m_CShotDataTeeEntity[teeindex].GetShotData(shotcount, caseindex, shotindex);
		}
		return null;
	}
}
