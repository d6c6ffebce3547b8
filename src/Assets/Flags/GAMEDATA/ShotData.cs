/*
 * Holds preset shot outcomes in a two-level lookup: a shot-count entity owns numbered cases, and
 * each case maps shot indexes to an x/z result pair. Cases are numbered from 1 in the order
 * AddShotData is called, which lets GetRandomCase pick a valid key by drawing from 1 to the case
 * count. Lookups return null rather than throwing when a case or a shot is absent.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class CShotDataShotEntity
{
	public int m_nShotIndex;
	public float m_fShotResultx;
	public float m_fShotResultz;

	public CShotDataShotEntity(int shotindex, float resultx, float resultz)
	{
		m_nShotIndex = shotindex;
		m_fShotResultx  = resultx;
		m_fShotResultz = resultz;
	}
}
public class CShotDataCaseEntity
{
	public int m_nCaseIndex;
	public Dictionary<int, CShotDataShotEntity> m_CShotDataShotEntity = new Dictionary<int, CShotDataShotEntity>();

	public CShotDataCaseEntity(int caseindex)
	{
		m_nCaseIndex = caseindex;
	}
	/// <summary>
	/// Duplicate shot indexes within one list are logged and skipped, so the first entry for an
	/// index is the one kept.
	/// </summary>
	public void AddShotData(List<CShotDataShotEntity>shotdatalist)
	{
		foreach (CShotDataShotEntity shotdata in shotdatalist)
		{
			if (m_CShotDataShotEntity.ContainsKey(shotdata.m_nShotIndex) == false)
			{
				m_CShotDataShotEntity.Add(shotdata.m_nShotIndex, shotdata);
			}
			else
			{
                LogManager.Instance.Log("CShotDataShotcountEntity Exception : shot exist " + m_nCaseIndex + ", " + shotdata.m_nShotIndex + ", x " + shotdata.m_fShotResultx + ", z " + shotdata.m_fShotResultz);
            }
		}
	}
	public CShotDataShotEntity GetShotData(int shotindex)
	{
		if (m_CShotDataShotEntity.ContainsKey(shotindex))
		{
			return m_CShotDataShotEntity[shotindex];
		}
		return null;
	}
}
public class CShotDataShotcountEntity
{
	public int m_nShotCount;  
	public Dictionary<int, CShotDataCaseEntity> m_CShotDataCaseEntity = new Dictionary<int, CShotDataCaseEntity>();

	public CShotDataShotcountEntity(int shotcount)
	{
		m_nShotCount = shotcount;
	}
	public void AddShotData(List<CShotDataShotEntity> shotdatalist)
	{
		// The new case key is Count+1, so the first list becomes case 1, the second case 2, and so
		// on; keys stay contiguous because nothing here removes cases.
		int caseindex = m_CShotDataCaseEntity.Count+1;
		if (m_CShotDataCaseEntity.ContainsKey(caseindex) == false)
		{
			m_CShotDataCaseEntity.Add(caseindex, new CShotDataCaseEntity(caseindex));
			m_CShotDataCaseEntity[caseindex].AddShotData(shotdatalist);
		}
		else
		{
            LogManager.Instance.Log("CShotDataShotcountEntity Exception : case exist " + m_nShotCount + ", " + caseindex + ", x " + shotdatalist[1].m_fShotResultx + ", z " + shotdatalist[1].m_fShotResultz);
        }
	}
	public CShotDataShotEntity GetShotData(int caseindex, int shotindex)
	{
		if (m_CShotDataCaseEntity.ContainsKey(caseindex))
		{
			return m_CShotDataCaseEntity[caseindex].GetShotData(shotindex);
		}
		return null;
	}

	public int GetRandomCase()
	{
		if (m_CShotDataCaseEntity.Count > 0)
		{
			// The int overload of Range excludes its upper bound, so with 3 cases this yields 0..2
			// plus 1, that is case 1, 2 or 3; -1 means no cases are loaded.
			return UnityEngine.Random.Range(0, m_CShotDataCaseEntity.Count) + 1;
		}
		return -1;
	}
}
