/*
 * Builds one NPC dialogue entry from an XML row: numeric indexes, the NPC name and line looked up
 * through LocalizedMgr, the talk type, a hole-distance range and a list of terrain kinds.
 * Attributes read through xn.Attributes are required, since a missing one throws, while those read
 * with GetAttribute come back empty when absent.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;
using System.Globalization;

public class NpcTalkData {

	public enum eTALK_TYPE
	{
		TALK_PLAYING,
		TALK_HOLEOUT
	};

	public int							_talkIndex;
	public string						_npcName;
	public string						_npcNameKey;
	public string						_npcImage;
	public int							_tournamentIndex;
	public int							_questIndex;
	public int							_hole;
	public eTALK_TYPE					_type;
	public int							_value;
	public float						_holeDistMin;
	public float						_holeDistMax;
	public int                          _emotionIndex;
	public string						_npcTalkKey;
	public string						_npcTalk;
	public List<gs.BALLANGLEOBJECTTYPE> _terrain = new List<gs.BALLANGLEOBJECTTYPE>();

	public NpcTalkData()
	{
	}

	public void Parse(XmlNode xn)
	{
		XmlElement xe = xn as XmlElement ;

		_talkIndex = int.Parse (xn.Attributes[ "Talk_Index" ].Value );

	    _npcNameKey = xn.Attributes[ "NPC" ].Value;

	    _npcName = Singleton<LocalizedMgr>.Instance.GetLocalText(_npcNameKey, false);
	    _npcImage = xe.GetAttribute( "NPC_Image" );

	    _tournamentIndex = int.Parse (xn.Attributes[ "Tournament_Index" ].Value );
	    _questIndex = int.Parse (xn.Attributes[ "Quest_Index" ].Value );
	    _hole = int.Parse (xn.Attributes[ "Hole" ].Value );

		string strType = xn.Attributes[ "Type" ].Value;
		// Matching ignores case; any other value leaves _type unchanged, which is TALK_PLAYING on
		// a new object.
		if( strType.ToUpper().Equals( "PLAYING" ) )
			_type = eTALK_TYPE.TALK_PLAYING;
		else if( strType.ToUpper().Equals( "HOLEOUT" ) )
			_type = eTALK_TYPE.TALK_HOLEOUT;

		_value = int.Parse (xn.Attributes[ "value" ].Value );

		GetTerrain( xe.GetAttribute( "Terrain" ) );

		if( _type != eTALK_TYPE.TALK_HOLEOUT )
		{
			string strHoleDistance = xn.Attributes[ "Hole_Distance" ].Value;
		    // Expects "min,max" with invariant-culture numbers, so "10.5,30" gives 10.5 and 30;
		    // fewer than two parts throws.
		    string[] strHoleDist = strHoleDistance.Split( ',' );
		    _holeDistMin = float.Parse( strHoleDist[ 0 ], CultureInfo.InvariantCulture );
		    _holeDistMax = float.Parse( strHoleDist[ 1 ], CultureInfo.InvariantCulture );
		}
		else
		{
			// Hole_Distance is not read for HOLEOUT, so it may be absent there.
			_holeDistMax = 0;
			_holeDistMin = 0;
		}
	    _emotionIndex = int.Parse (xn.Attributes[ "Emotion" ].Value );

	    _npcTalkKey = xe.GetAttribute( "Npc_TALK_KEY" );

	    _npcTalk = Singleton<LocalizedMgr>.Instance.GetLocalText(_npcTalkKey, false);
	}
	void GetTerrain(string strTerrain)
	{
		// Entries are not trimmed, so " GREEN" and an empty attribute both fall through to COUNT;
		// _terrain is appended to, so parsing the same object twice accumulates entries.
		string[] tempTer = strTerrain.Split( ',' );
		for( int i = 0; i < tempTer.Length; i++ )
		{
			if( tempTer[ i ].ToUpper().Equals( "TEE" ) )
			{
				_terrain.Add( gs.BALLANGLEOBJECTTYPE.TEE );
				continue;
			}
			else if( tempTer[ i ].ToUpper().Equals( "FAIRWAY" ) )
			{
				_terrain.Add( gs.BALLANGLEOBJECTTYPE.FAIRWAY );
				continue;
			}
			else if( tempTer[ i ].ToUpper().Equals( "GREEN" ) )
			{
				_terrain.Add( gs.BALLANGLEOBJECTTYPE.GREEN );
				continue;
			}
			else if( tempTer[ i ].ToUpper().Equals( "BUNKER" ) )
			{
				_terrain.Add( gs.BALLANGLEOBJECTTYPE.BUNKER );
				continue;
			}
			else if( tempTer[ i ].ToUpper().Equals( "BUNKEREGG" ) )
			{
				_terrain.Add( gs.BALLANGLEOBJECTTYPE.BUNKEREGG );
				continue;
			}
			else if( tempTer[ i ].ToUpper().Equals( "SEMIROUGH" ) )
			{
				_terrain.Add( gs.BALLANGLEOBJECTTYPE.SEMIROUGH );
				continue;
			}
			else if( tempTer[ i ].ToUpper().Equals( "HEAVYROUGH" ) )
			{
				_terrain.Add( gs.BALLANGLEOBJECTTYPE.HEAVYROUGH );
				continue;
			}
			else if( tempTer[ i ].ToUpper().Equals( "ROAD" ) )
			{
				_terrain.Add( gs.BALLANGLEOBJECTTYPE.ROAD );
				continue;
			}
			// An unrecognized name is kept as COUNT, so the list still has one entry per
			// comma-separated item.
			_terrain.Add( gs.BALLANGLEOBJECTTYPE.COUNT );
		}
	}
}
