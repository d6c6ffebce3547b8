using UnityEngine;
using System.Collections.Generic;
using System.Xml;

/// <summary>
/// AI 타임패턴 구조 XML속성과 동일해야함.(한개의 타임패턴 구조)
/// </summary>
public class AITimePatern
{
	private const int MAX_SHOTCOUNT = 10;

	// 각 샷에 대한 Shot Time값
	// 시작부터 특정 초에 샷을 하는 것으로 설계됨
	public List<int> mShotTime = new List<int >();

	public AITimePatern()
	{
	}

	public bool Parse(XmlElement kElement)
	{
		for (int i = 0; i < MAX_SHOTCOUNT; i++)
		{
			string strShot = "shot" + ( i + 1 ).ToString ();
			// A missing or non-numeric shotN attribute makes Convert throw, so Parse never returns
			// false itself. Calling it twice appends a second set of 10 times.
			mShotTime.Add ( System.Convert.ToInt32( kElement.GetAttribute (strShot) ) );
		}

		return true;
	}

	/// <summary>
	/// Returns the index of the first shot time at or after nSecond. With times 5,12,20: nSecond 7
	/// gives 1 and nSecond 5 gives 0. Past every time it gives 10.
	/// </summary>
	public int GetShotCount(int nSecond)
	{
		for (int i = 0; i < mShotTime.Count; i++)
		{
			if(nSecond <= mShotTime[i])
				return i;
		}
		return MAX_SHOTCOUNT;
	}

	public int GetShotTime(int index)
	{
		// Indexes at or past Count return 0. A negative index still throws.
		if(mShotTime.Count > index)
			return mShotTime[index];

		return 0;
	}
};
