/*
 * Loads AI time patterns from an XML file into mTimePatern and hands out one at random.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;

public class NpcShotPaternManager : Singleton<NpcShotPaternManager>
{


	public List<AITimePatern> mTimePatern = new List<AITimePatern> ();

	private System.Random kRandom = new System.Random ();

	public NpcShotPaternManager()
	{

	}

	public bool Parse( string fileName )
	{
		XMLDoc timePatern = new XMLDoc (fileName, false);

		XmlNodeList nodeList = timePatern.SelectNodes("db/aiTimePatern_set/aiTimePatern_info");
		foreach ( XmlNode node in nodeList ) 
		{
			XmlElement xe = node as XmlElement ;

			AITimePatern kTimePatern ;

			kTimePatern = new AITimePatern ();

			if( kTimePatern.Parse (xe) )
			{
				mTimePatern.Add ( kTimePatern );
			}
		}

		return true;
	}

	public AITimePatern GetTimePatern()
	{
		// NextDouble()*100 lies in [0,100), so 0.57 with 3 patterns gives 57 % 3 = 0; only indices
		// below 100 can be drawn, and an empty list makes the lookup throw, which is caught to
		// return null.
		int n = (int)( kRandom.NextDouble ()*100 % mTimePatern.Count );

		try
		{
			return mTimePatern[n];
		}
		catch
		{
			return null;
		}
	}
}
