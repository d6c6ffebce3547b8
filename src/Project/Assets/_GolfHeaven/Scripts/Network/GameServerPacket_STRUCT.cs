/*
 * Defines fixed binary record layouts exchanged with the game server: positions, waiting rooms,
 * room settings, joined players, hole scores, skills, shots, compensation, chat and quest
 * progress. Each class converts between its fields and one shared byte[] through CONVERT_DATA
 * helpers. Every helper call continues from the same ref int cursor, so the order of calls in each
 * method is the wire layout. Nested records such as DBTIMESTAMP, the equipment infos and
 * sGAME_SKILL parse or write themselves from that same cursor, so a caller can handle several
 * records back to back by passing pos along. Constructors create the nested objects and fixed-size
 * arrays up front because the parse methods fill them in place. Where a class has both directions,
 * its write and read sequences match step for step.
 */
using System;
using System.Runtime.InteropServices;

namespace NetMessage
{
	/// <summary>
	/// A start point and an end point, each as three floats, followed by an unsigned move amount.
	/// It can only be read here; there is no write method.
	/// </summary>
	public class MPOSITION_INFO
	{
        public float sx;             // 시작점 x
        public float sy;             // 시작점 y
        public float sz;             // 시작점 z
        public float ex;             // 끝 점 x
        public float ey;             // 끝 점 y
        public float ez;             // 끝 점 z
        public uint  move;           // 이동량

        public MPOSITION_INFO() { }

        /// <summary>
        /// Reads sx, sy, sz, then ex, ey, ez, then move: six floats and one uint. The caller must
        /// set pos to the start of this record. Reordering any call changes the layout the class
        /// expects.
        /// </summary>
        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
	        CONVERT_DATA.StreamToFloat(ref stream, ref pos, ref this.sx);
	        CONVERT_DATA.StreamToFloat(ref stream, ref pos, ref this.sy);
	        CONVERT_DATA.StreamToFloat(ref stream, ref pos, ref this.sz);
	        CONVERT_DATA.StreamToFloat(ref stream, ref pos, ref this.ex);
	        CONVERT_DATA.StreamToFloat(ref stream, ref pos, ref this.ey);
	        CONVERT_DATA.StreamToFloat(ref stream, ref pos, ref this.ez);
	        CONVERT_DATA.StreamToUInt(ref stream, ref pos, ref this.move);
        }
    };

    /// <summary>
    /// A waiting-room entry with a 16-bit tournament index and the current player count. The count
    /// is a byte, so it can hold 0 to 255.
    /// </summary>
    public class WAIT_ROOM_INFO
    {
	    public UInt16 Tournament_Index;
	    public byte currPlayerCnt;
        public WAIT_ROOM_INFO() {}

        /// <summary>
        /// The unsigned 16-bit index is read before the count byte. Swapping the two calls would
        /// misread both values.
        /// </summary>
        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
	        CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref this.Tournament_Index);
	        CONVERT_DATA.StreamToByte(ref stream, ref pos, ref this.currPlayerCnt);
        }
    };

    /// <summary>
    /// Room settings read as a 16-bit tournament id, a round byte, a signed 16-bit index, a 32-bit
    /// preset id, ten single-byte options and a creation timestamp.
    /// </summary>
    public class ROOM_INFO
    {
        public UInt16 tournamentId;
        public byte roundIdx;
        /// <summary>
        /// The index is signed, unlike tournamentId, so it is read with StreamToShort rather than
        /// StreamToUShort, which keeps negative values.
        /// </summary>
        public Int16 index;
        public Int32 presetId;
        public byte mode;
        public byte courseIndex;
        public byte maxJoinerCount;
        public byte startHoleIndex;
        public byte holeCount;
        public byte limitTime;
        public byte observerType;
        /// <summary>
        /// minLevel and maxLevel are separate bytes read one after the other, each in the range 0
        /// to 255.
        /// </summary>
        public byte minLevel;
        public byte maxLevel;
        public byte teePosition;
        public DBTIMESTAMP roomCreatTime;

        /// <summary>
        /// Creates roomCreatTime here because ParseByteStream fills that existing instance as its
        /// last step instead of creating one.
        /// </summary>
        public ROOM_INFO()
    	{
            roomCreatTime = new DBTIMESTAMP();
        }

        /// <summary>
        /// Reads id, round, index and preset first, then the ten byte options from mode through
        /// teePosition, then the timestamp.
        /// </summary>
        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref this.tournamentId);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref this.roundIdx);
            CONVERT_DATA.StreamToShort(ref stream, ref pos, ref this.index);
	        CONVERT_DATA.StreamToInt(ref stream, ref pos, ref this.presetId);
	        CONVERT_DATA.StreamToByte(ref stream, ref pos, ref this.mode);
	        CONVERT_DATA.StreamToByte(ref stream, ref pos, ref this.courseIndex);
	        CONVERT_DATA.StreamToByte(ref stream, ref pos, ref this.maxJoinerCount);
	        CONVERT_DATA.StreamToByte(ref stream, ref pos, ref this.startHoleIndex);
	        CONVERT_DATA.StreamToByte(ref stream, ref pos, ref this.holeCount);
	        CONVERT_DATA.StreamToByte(ref stream, ref pos, ref this.limitTime);
	        CONVERT_DATA.StreamToByte(ref stream, ref pos, ref this.observerType);
	        CONVERT_DATA.StreamToByte(ref stream, ref pos, ref this.minLevel);
	        CONVERT_DATA.StreamToByte(ref stream, ref pos, ref this.maxLevel);
	        CONVERT_DATA.StreamToByte(ref stream, ref pos, ref this.teePosition);
	        // The timestamp parses its own part from the shared cursor. Any field added earlier in
	        // this method shifts where DBTIMESTAMP starts reading.
	        this.roomCreatTime.ParseByteStream(ref stream, ref pos);
        }
    }

	/// <summary>
	/// One player's entry in a room: identity, character, stats, body, room state, equipment and
	/// item choices. It is filled only from the stream.
	/// </summary>
	public class JOIN_INFO
	{
		public Int64 hubUniqueId;
        public UInt16 uniqueId;
		public byte playerIndex;
		/// <summary>
		/// Exactly 18 chars, the count the parse reads into it. The constructor allocates the
		/// array, and the parse writes into it without resizing.
		/// </summary>
		public char[] loginId;
        public byte charType;
        public byte grade;
		public byte level;
		/// <summary>
		/// Filled through Ability's indexer with four shorts, indexes 0 to 3.
		/// </summary>
		public Ability ability;
	    /// <summary>
	    /// Four 16-bit values read in index order, 0 to 3.
	    /// </summary>
	    public Int16[] baseBody;
		public float handicap;
		public byte ready;
		public byte roomMaster;
		public byte team;
		public CLUB_EQUIP_INFO clubs;
	    /// <summary>
	    /// Five slots, each created in the constructor so the parse can call ParseByteStream on
	    /// every one.
	    /// </summary>
	    public FASHION_EQUIP_INFO[] fashions;
		public GOLFBAG_EQUIP_INFO golfbags;
		public UInt16 ballItemId;
		public UInt16 pinItemId;
		public byte teePos;
        public byte designation;
        public bool aiPlayer;

        /// <summary>
        /// Allocates every array and nested object at the size ParseByteStream expects: 18 login
        /// chars, 4 baseBody values, 5 fashion slots, plus ability, clubs and golfbags.
        /// </summary>
        public JOIN_INFO()
		{
			loginId = new char[18];
			ability = new Ability();
			baseBody = new Int16[4];
			clubs = new CLUB_EQUIP_INFO();
			fashions = new FASHION_EQUIP_INFO[5];
			// Fills each of the five fashion slots with an instance, so the parse loop always has
			// an object to fill.
			for (int i = 0; i < 5; i++)
				fashions[i] = new FASHION_EQUIP_INFO();
			golfbags = new GOLFBAG_EQUIP_INFO();
			Array.Clear(loginId, 0, 18);
			Array.Clear(baseBody, 0, 4);
		}

        /// <summary>
        /// Reads in this order: a 64-bit hub id, a 16-bit unique id, the player index, 18 login
        /// chars, character type, grade and level. It then reads ability, body and handicap,
        /// followed by the ready, master and team bytes, the equipment records, the two item ids,
        /// tee position, designation and the AI flag.
        /// </summary>
        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
	        CONVERT_DATA.StreamToLong(ref stream, ref pos, ref this.hubUniqueId);
	        CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref this.uniqueId);
	        CONVERT_DATA.StreamToByte(ref stream, ref pos, ref this.playerIndex);
	        CONVERT_DATA.StreamToChar(ref stream, ref pos, ref this.loginId, 18);
	        CONVERT_DATA.StreamToByte(ref stream, ref pos, ref this.charType);
	        CONVERT_DATA.StreamToByte(ref stream, ref pos, ref this.grade);
	        CONVERT_DATA.StreamToByte(ref stream, ref pos, ref this.level);
	        // Ability takes the value returned by one overload of StreamToShort, while baseBody
	        // uses the ref overload into its own array. Each loop reads four shorts.
	        for (int i = 0; i < 4; i++)
		        this.ability[i] = CONVERT_DATA.StreamToShort(ref stream, ref pos);
	        for (int i = 0; i < 4; i++)
		        CONVERT_DATA.StreamToShort(ref stream, ref pos, ref this.baseBody[i]);
	        CONVERT_DATA.StreamToFloat(ref stream, ref pos, ref this.handicap);
	        CONVERT_DATA.StreamToByte(ref stream, ref pos, ref this.ready);
	        CONVERT_DATA.StreamToByte(ref stream, ref pos, ref this.roomMaster);
	        CONVERT_DATA.StreamToByte(ref stream, ref pos, ref this.team);
	        // The equipment records parse themselves from the shared cursor: clubs, then the five
	        // fashions in slot order, then golfbags. Their sizes come from their own methods, so a
	        // change there moves ballItemId and every field after it.
	        this.clubs.ParseByteStream(ref stream, ref pos);
	        for (int i = 0; i < 5; i++)
		        this.fashions[i].ParseByteStream(ref stream, ref pos);
	        this.golfbags.ParseByteStream(ref stream, ref pos);
	        CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref this.ballItemId);
	        CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref this.pinItemId);
	        CONVERT_DATA.StreamToByte(ref stream, ref pos, ref this.teePos);
	        CONVERT_DATA.StreamToByte(ref stream, ref pos, ref this.designation);
            // The AI flag is the last field, so it must stay at the end of the JOIN_INFO layout.
            CONVERT_DATA.StreamToBool(ref stream, ref pos, ref this.aiPlayer);
        }
    };

    /// <summary>
    /// Sent with shot information: a 32-bit iAiPlay value and a signed score.
    /// </summary>
    public class HOLE_SCORE_INFO
    {
        /* 퍼팅 등 특정 상황에 샷 갯수 증가하지 않더라도 상황에 따라 플레이어 스코어가 바뀌기 때문에 */
        /* 이를 반영하기 위해 슛 정보에 추가적으로 같이 날리는 정보들. */
        public int iAiPlay;
        /// <summary>
        /// Signed 8-bit, so the score can range from -128 to 127.
        /// </summary>
        public sbyte score;

        public HOLE_SCORE_INFO() { }

        /// <summary>
        /// Writes iAiPlay, then score. ParseByteStream reads them back in the same order, and the
        /// two methods must change together.
        /// </summary>
        public void MakeByteStream(ref byte[] stream, ref int pos)
        {
	        CONVERT_DATA.IntToStream(ref stream, ref pos, this.iAiPlay);
	        CONVERT_DATA.SByteToStream(ref stream, ref pos, this.score);
        }

        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
	        CONVERT_DATA.StreamToInt(ref stream, ref pos, ref this.iAiPlay);
	        CONVERT_DATA.StreamToSByte(ref stream, ref pos, ref this.score);
        }
    };

    /// <summary>
    /// A skill id and level. A copy sits at the end of every shot record in this file.
    /// </summary>
    public class sGAME_SKILL
    {
	    public UInt16 skillId;
	    public byte level;

	    public sGAME_SKILL() { }

	    /// <summary>
	    /// Writes the 16-bit id before the level byte, the same order ParseByteStream reads them.
	    /// </summary>
	    public void MakeByteStream(ref byte[] stream, ref int pos)
        {
		    CONVERT_DATA.UShortToStream(ref stream, ref pos, this.skillId);
		    CONVERT_DATA.ByteToStream(ref stream, ref pos, this.level);
	    }

        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
	        CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref this.skillId);
	        CONVERT_DATA.StreamToByte(ref stream, ref pos, ref this.level);
        }
    };

	/// <summary>
	/// The fullest shot record. It holds every field of SHOT_INFO1 and SHOT_INFO2, along with
	/// fields neither of them carries, such as balldst in SHOT_INFO2's case.
	/// </summary>
	public class SHOT_INFO
	{
        public int camset;
        public float gaugeTothitdist;
        public float gaugeAccuracy;
        public float gaugeTopspin;
        public float gaugeSidespin;
        /// <summary>
        /// The four gauge values are signed bytes, each in the range -128 to 127.
        /// </summary>
        public sbyte gaugePowerPercent;
        public sbyte gaugeTransmission;
        public sbyte gaugeCatchzoneType;
        public sbyte autoshot;

        /// <summary>
        /// Two float angle values written directly after the gauge bytes.
        /// </summary>
        public float strokeAddedXZangle;
        public float strokeAddedYangle;

        public float distance;
        public float ballspeed;
        public float remainDistance;
        public sbyte shotType;
        public sbyte startAreaType;
        public sbyte endAreaType;
        /// <summary>
        /// Takes a single sbyte slot between endAreaType and ballposx, and is written and read like
        /// any other field.
        /// </summary>
        public sbyte reserver1;
        /// <summary>
        /// Three points, ballpos, ballresult and balldst, each stored as x, y, z doubles. That is
        /// nine doubles in total, in that order.
        /// </summary>
        public Double ballposx;
        public Double ballposy;
        public Double ballposz;
        public Double ballresultx;
        public Double ballresulty;
        public Double ballresultz;
        public Double balldstx;
        public Double balldsty;
        public Double balldstz;
        public sbyte clubType;
        public Int16 totalScore;
        public byte skillUse;
        public sGAME_SKILL skillInfo;

        /// <summary>
        /// Creates skillInfo because both stream methods call into it as their last step.
        /// </summary>
        public SHOT_INFO() { skillInfo = new sGAME_SKILL(); }

        /// <summary>
        /// Writes camset, the four gauge floats, the four gauge sbytes, the two stroke angles,
        /// distance, ballspeed and remainDistance, the four type bytes, the nine position doubles,
        /// then clubType, totalScore, skillUse and the skill.
        /// </summary>
        public void MakeByteStream(ref byte[] stream, ref int pos)
        {
		    CONVERT_DATA.IntToStream(ref stream, ref pos, this.camset);
		    CONVERT_DATA.FloatToStream(ref stream, ref pos, this.gaugeTothitdist);
		    CONVERT_DATA.FloatToStream(ref stream, ref pos, this.gaugeAccuracy);
		    CONVERT_DATA.FloatToStream(ref stream, ref pos, this.gaugeTopspin);
		    CONVERT_DATA.FloatToStream(ref stream, ref pos, this.gaugeSidespin);
		    CONVERT_DATA.SByteToStream(ref stream, ref pos, this.gaugePowerPercent);
		    CONVERT_DATA.SByteToStream(ref stream, ref pos, this.gaugeTransmission);
		    CONVERT_DATA.SByteToStream(ref stream, ref pos, this.gaugeCatchzoneType);
            CONVERT_DATA.SByteToStream(ref stream, ref pos, this.autoshot);		    

            CONVERT_DATA.FloatToStream(ref stream, ref pos, this.strokeAddedXZangle);
            CONVERT_DATA.FloatToStream(ref stream, ref pos, this.strokeAddedYangle);

            CONVERT_DATA.FloatToStream(ref stream, ref pos, this.distance);
            CONVERT_DATA.FloatToStream(ref stream, ref pos, this.ballspeed);
            CONVERT_DATA.FloatToStream(ref stream, ref pos, this.remainDistance);
		    CONVERT_DATA.SByteToStream(ref stream, ref pos, this.shotType);
		    CONVERT_DATA.SByteToStream(ref stream, ref pos, this.startAreaType);
		    CONVERT_DATA.SByteToStream(ref stream, ref pos, this.endAreaType);
		    CONVERT_DATA.SByteToStream(ref stream, ref pos, this.reserver1);
		    CONVERT_DATA.DoubleToStream(ref stream, ref pos, this.ballposx);
		    CONVERT_DATA.DoubleToStream(ref stream, ref pos, this.ballposy);
		    CONVERT_DATA.DoubleToStream(ref stream, ref pos, this.ballposz);
		    CONVERT_DATA.DoubleToStream(ref stream, ref pos, this.ballresultx);
		    CONVERT_DATA.DoubleToStream(ref stream, ref pos, this.ballresulty);
		    CONVERT_DATA.DoubleToStream(ref stream, ref pos, this.ballresultz);
		    CONVERT_DATA.DoubleToStream(ref stream, ref pos, this.balldstx);
		    CONVERT_DATA.DoubleToStream(ref stream, ref pos, this.balldsty);
		    CONVERT_DATA.DoubleToStream(ref stream, ref pos, this.balldstz);
		    CONVERT_DATA.SByteToStream(ref stream, ref pos, this.clubType);
		    CONVERT_DATA.ShortToStream(ref stream, ref pos, this.totalScore);
		    CONVERT_DATA.ByteToStream(ref stream, ref pos, this.skillUse);
		    // The embedded skill closes the record. Anything placed after it would follow the
		    // skill's own bytes.
		    this.skillInfo.MakeByteStream(ref stream, ref pos);

	    }

        /// <summary>
        /// Reads fields in exactly the order MakeByteStream writes them. A change to either method
        /// must be made to both.
        /// </summary>
        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
	        CONVERT_DATA.StreamToInt(ref stream, ref pos, ref this.camset);
	        CONVERT_DATA.StreamToFloat(ref stream, ref pos, ref this.gaugeTothitdist);
	        CONVERT_DATA.StreamToFloat(ref stream, ref pos, ref this.gaugeAccuracy);
	        CONVERT_DATA.StreamToFloat(ref stream, ref pos, ref this.gaugeTopspin);
	        CONVERT_DATA.StreamToFloat(ref stream, ref pos, ref this.gaugeSidespin);
	        CONVERT_DATA.StreamToSByte(ref stream, ref pos, ref this.gaugePowerPercent);
	        CONVERT_DATA.StreamToSByte(ref stream, ref pos, ref this.gaugeTransmission);
	        CONVERT_DATA.StreamToSByte(ref stream, ref pos, ref this.gaugeCatchzoneType);
	        CONVERT_DATA.StreamToSByte(ref stream, ref pos, ref this.autoshot);

	        CONVERT_DATA.StreamToFloat(ref stream, ref pos, ref this.strokeAddedXZangle);
	        CONVERT_DATA.StreamToFloat(ref stream, ref pos, ref this.strokeAddedYangle);

	        CONVERT_DATA.StreamToFloat(ref stream, ref pos, ref this.distance);
	        CONVERT_DATA.StreamToFloat(ref stream, ref pos, ref this.ballspeed);
	        CONVERT_DATA.StreamToFloat(ref stream, ref pos, ref this.remainDistance);
	        CONVERT_DATA.StreamToSByte(ref stream, ref pos, ref this.shotType);
	        CONVERT_DATA.StreamToSByte(ref stream, ref pos, ref this.startAreaType);
	        CONVERT_DATA.StreamToSByte(ref stream, ref pos, ref this.endAreaType);
	        CONVERT_DATA.StreamToSByte(ref stream, ref pos, ref this.reserver1);
	        CONVERT_DATA.StreamToDouble(ref stream, ref pos, ref this.ballposx);
	        CONVERT_DATA.StreamToDouble(ref stream, ref pos, ref this.ballposy);
	        CONVERT_DATA.StreamToDouble(ref stream, ref pos, ref this.ballposz);
	        CONVERT_DATA.StreamToDouble(ref stream, ref pos, ref this.ballresultx);
	        CONVERT_DATA.StreamToDouble(ref stream, ref pos, ref this.ballresulty);
	        CONVERT_DATA.StreamToDouble(ref stream, ref pos, ref this.ballresultz);
	        CONVERT_DATA.StreamToDouble(ref stream, ref pos, ref this.balldstx);
	        CONVERT_DATA.StreamToDouble(ref stream, ref pos, ref this.balldsty);
	        CONVERT_DATA.StreamToDouble(ref stream, ref pos, ref this.balldstz);
	        CONVERT_DATA.StreamToSByte(ref stream, ref pos, ref this.clubType);
	        CONVERT_DATA.StreamToShort(ref stream, ref pos, ref this.totalScore);
	        CONVERT_DATA.StreamToByte(ref stream, ref pos, ref this.skillUse);
	        this.skillInfo.ParseByteStream(ref stream, ref pos);
        }
    }
    ;
    // 서버 SHOT 패킷에서 distance, remainDistance 등의 값들은 존재하지 않기 때문에 SIZE를 줄이기 위해 별도로 관리함.
    public class SHOT_INFO1
    {
	    /// <summary>
	    /// Keeps SHOT_INFO's order but drops distance, remainDistance, endAreaType and the three
	    /// ballresult doubles. From ballspeed onward, every field therefore sits at a different
	    /// position than in SHOT_INFO, and the two layouts cannot be swapped.
	    /// </summary>
	    public int camset;
	    public float gaugeTothitdist;
	    public float gaugeAccuracy;
	    public float gaugeTopspin;
	    public float gaugeSidespin;
	    public sbyte gaugePowerPercent;
	    public sbyte gaugeTransmission;
	    public sbyte gaugeCatchzoneType;
        public sbyte autoshot;

        public float strokeAddedXZangle;
        public float strokeAddedYangle;

        /// <summary>
        /// ballspeed follows the stroke angles directly, because distance is not in this layout.
        /// </summary>
        public float ballspeed;
	    public sbyte shotType;
	    public sbyte startAreaType;
	    /// <summary>
	    /// reserver1 comes straight after startAreaType, because endAreaType is absent here.
	    /// </summary>
	    public sbyte reserver1;
	    public Double ballposx;
	    public Double ballposy;
	    public Double ballposz;
	    public Double balldstx;
	    public Double balldsty;
	    public Double balldstz;
	    public sbyte clubType;
	    public Int16 totalScore;
	    public byte skillUse;
	    public sGAME_SKILL skillInfo;

	    public SHOT_INFO1() { skillInfo = new sGAME_SKILL(); }

	    /// <summary>
	    /// Writes the same sequence as SHOT_INFO minus the dropped fields. ballpos is followed
	    /// directly by balldst.
	    /// </summary>
	    public void MakeByteStream(ref byte[] stream, ref int pos)
	    {
		    CONVERT_DATA.IntToStream(ref stream, ref pos, this.camset);
		    CONVERT_DATA.FloatToStream(ref stream, ref pos, this.gaugeTothitdist);
		    CONVERT_DATA.FloatToStream(ref stream, ref pos, this.gaugeAccuracy);
		    CONVERT_DATA.FloatToStream(ref stream, ref pos, this.gaugeTopspin);
		    CONVERT_DATA.FloatToStream(ref stream, ref pos, this.gaugeSidespin);
		    CONVERT_DATA.SByteToStream(ref stream, ref pos, this.gaugePowerPercent);
		    CONVERT_DATA.SByteToStream(ref stream, ref pos, this.gaugeTransmission);
		    CONVERT_DATA.SByteToStream(ref stream, ref pos, this.gaugeCatchzoneType);
            CONVERT_DATA.SByteToStream(ref stream, ref pos, this.autoshot);

            CONVERT_DATA.FloatToStream(ref stream, ref pos, this.strokeAddedXZangle);
            CONVERT_DATA.FloatToStream(ref stream, ref pos, this.strokeAddedYangle);

            CONVERT_DATA.FloatToStream(ref stream, ref pos, this.ballspeed);
		    CONVERT_DATA.SByteToStream(ref stream, ref pos, this.shotType);
		    CONVERT_DATA.SByteToStream(ref stream, ref pos, this.startAreaType);
		    CONVERT_DATA.SByteToStream(ref stream, ref pos, this.reserver1);
		    CONVERT_DATA.DoubleToStream(ref stream, ref pos, this.ballposx);
		    CONVERT_DATA.DoubleToStream(ref stream, ref pos, this.ballposy);
		    CONVERT_DATA.DoubleToStream(ref stream, ref pos, this.ballposz);
		    CONVERT_DATA.DoubleToStream(ref stream, ref pos, this.balldstx);
		    CONVERT_DATA.DoubleToStream(ref stream, ref pos, this.balldsty);
		    CONVERT_DATA.DoubleToStream(ref stream, ref pos, this.balldstz);
		    CONVERT_DATA.SByteToStream(ref stream, ref pos, this.clubType);
		    CONVERT_DATA.ShortToStream(ref stream, ref pos, this.totalScore);
		    CONVERT_DATA.ByteToStream(ref stream, ref pos, this.skillUse);
		    this.skillInfo.MakeByteStream(ref stream, ref pos);
	    }

        /// <summary>
        /// Reads in the same order MakeByteStream writes, ending with the embedded skill.
        /// </summary>
        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
	        CONVERT_DATA.StreamToInt(ref stream, ref pos, ref this.camset);
	        CONVERT_DATA.StreamToFloat(ref stream, ref pos, ref this.gaugeTothitdist);
	        CONVERT_DATA.StreamToFloat(ref stream, ref pos, ref this.gaugeAccuracy);
	        CONVERT_DATA.StreamToFloat(ref stream, ref pos, ref this.gaugeTopspin);
	        CONVERT_DATA.StreamToFloat(ref stream, ref pos, ref this.gaugeSidespin);
	        CONVERT_DATA.StreamToSByte(ref stream, ref pos, ref this.gaugePowerPercent);
	        CONVERT_DATA.StreamToSByte(ref stream, ref pos, ref this.gaugeTransmission);
	        CONVERT_DATA.StreamToSByte(ref stream, ref pos, ref this.gaugeCatchzoneType);
	        CONVERT_DATA.StreamToSByte(ref stream, ref pos, ref this.autoshot);

	        CONVERT_DATA.StreamToFloat(ref stream, ref pos, ref this.strokeAddedXZangle);
	        CONVERT_DATA.StreamToFloat(ref stream, ref pos, ref this.strokeAddedYangle);

	        CONVERT_DATA.StreamToFloat(ref stream, ref pos, ref this.ballspeed);
	        CONVERT_DATA.StreamToSByte(ref stream, ref pos, ref this.shotType);
	        CONVERT_DATA.StreamToSByte(ref stream, ref pos, ref this.startAreaType);
	        CONVERT_DATA.StreamToSByte(ref stream, ref pos, ref this.reserver1);
	        CONVERT_DATA.StreamToDouble(ref stream, ref pos, ref this.ballposx);
	        CONVERT_DATA.StreamToDouble(ref stream, ref pos, ref this.ballposy);
	        CONVERT_DATA.StreamToDouble(ref stream, ref pos, ref this.ballposz);
	        CONVERT_DATA.StreamToDouble(ref stream, ref pos, ref this.balldstx);
	        CONVERT_DATA.StreamToDouble(ref stream, ref pos, ref this.balldsty);
	        CONVERT_DATA.StreamToDouble(ref stream, ref pos, ref this.balldstz);
	        CONVERT_DATA.StreamToSByte(ref stream, ref pos, ref this.clubType);
	        CONVERT_DATA.StreamToShort(ref stream, ref pos, ref this.totalScore);
	        CONVERT_DATA.StreamToByte(ref stream, ref pos, ref this.skillUse);
	        this.skillInfo.ParseByteStream(ref stream, ref pos);
        }
    };

    /// <summary>
    /// A smaller shot record. It keeps the power and catch-zone gauges, autoshot, distance,
    /// remainDistance, the area types, ballpos, ballresult, club, score and skill. It drops camset,
    /// the other gauges, the stroke angles, ballspeed, reserver1 and balldst.
    /// </summary>
    public class SHOT_INFO2
    {
	    /// <summary>
	    /// gaugeTransmission is not in this layout, so gaugeCatchzoneType follows gaugePowerPercent
	    /// directly.
	    /// </summary>
	    public sbyte gaugePowerPercent;
	    public sbyte gaugeCatchzoneType;
	    public sbyte autoshot;

        public float distance;
        public float remainDistance;
	    public sbyte shotType;
	    public sbyte startAreaType;
	    public sbyte endAreaType;
	    public Double ballposx;
	    public Double ballposy;
	    public Double ballposz;
	    public Double ballresultx;
	    public Double ballresulty;
	    public Double ballresultz;
	    public sbyte clubType;
	    public Int16 totalScore;
	    public byte skillUse;
	    public sGAME_SKILL skillInfo;

	    public SHOT_INFO2() { skillInfo = new sGAME_SKILL(); }

	    /// <summary>
	    /// Writes three gauge bytes, two floats, three area bytes, six doubles, then clubType,
	    /// totalScore, skillUse and the skill.
	    /// </summary>
	    public void MakeByteStream(ref byte[] stream, ref int pos)
	    {
		    CONVERT_DATA.SByteToStream(ref stream, ref pos, this.gaugePowerPercent);
		    CONVERT_DATA.SByteToStream(ref stream, ref pos, this.gaugeCatchzoneType);
		    CONVERT_DATA.SByteToStream(ref stream, ref pos, this.autoshot);
            CONVERT_DATA.FloatToStream(ref stream, ref pos, this.distance);
            CONVERT_DATA.FloatToStream(ref stream, ref pos, this.remainDistance);
		    CONVERT_DATA.SByteToStream(ref stream, ref pos, this.shotType);
		    CONVERT_DATA.SByteToStream(ref stream, ref pos, this.startAreaType);
		    CONVERT_DATA.SByteToStream(ref stream, ref pos, this.endAreaType);
		    CONVERT_DATA.DoubleToStream(ref stream, ref pos, this.ballposx);
		    CONVERT_DATA.DoubleToStream(ref stream, ref pos, this.ballposy);
		    CONVERT_DATA.DoubleToStream(ref stream, ref pos, this.ballposz);
		    CONVERT_DATA.DoubleToStream(ref stream, ref pos, this.ballresultx);
		    CONVERT_DATA.DoubleToStream(ref stream, ref pos, this.ballresulty);
		    CONVERT_DATA.DoubleToStream(ref stream, ref pos, this.ballresultz);
		    CONVERT_DATA.SByteToStream(ref stream, ref pos, this.clubType);
		    CONVERT_DATA.ShortToStream(ref stream, ref pos, this.totalScore);
		    CONVERT_DATA.ByteToStream(ref stream, ref pos, this.skillUse);
		    this.skillInfo.MakeByteStream(ref stream, ref pos);

	    }

        /// <summary>
        /// Reads back in the same order MakeByteStream writes.
        /// </summary>
        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
	        CONVERT_DATA.StreamToSByte(ref stream, ref pos, ref this.gaugePowerPercent);
	        CONVERT_DATA.StreamToSByte(ref stream, ref pos, ref this.gaugeCatchzoneType);
	        CONVERT_DATA.StreamToSByte(ref stream, ref pos, ref this.autoshot);
	        CONVERT_DATA.StreamToFloat(ref stream, ref pos, ref this.distance);
	        CONVERT_DATA.StreamToFloat(ref stream, ref pos, ref this.remainDistance);
	        CONVERT_DATA.StreamToSByte(ref stream, ref pos, ref this.shotType);
	        CONVERT_DATA.StreamToSByte(ref stream, ref pos, ref this.startAreaType);
	        CONVERT_DATA.StreamToSByte(ref stream, ref pos, ref this.endAreaType);
	        CONVERT_DATA.StreamToDouble(ref stream, ref pos, ref this.ballposx);
	        CONVERT_DATA.StreamToDouble(ref stream, ref pos, ref this.ballposy);
	        CONVERT_DATA.StreamToDouble(ref stream, ref pos, ref this.ballposz);
	        CONVERT_DATA.StreamToDouble(ref stream, ref pos, ref this.ballresultx);
	        CONVERT_DATA.StreamToDouble(ref stream, ref pos, ref this.ballresulty);
	        CONVERT_DATA.StreamToDouble(ref stream, ref pos, ref this.ballresultz);
	        CONVERT_DATA.StreamToSByte(ref stream, ref pos, ref this.clubType);
	        CONVERT_DATA.StreamToShort(ref stream, ref pos, ref this.totalScore);
	        CONVERT_DATA.StreamToByte(ref stream, ref pos, ref this.skillUse);
	        this.skillInfo.ParseByteStream(ref stream, ref pos);
        }
    };
    
    // SHOT_INFO2에 추가로 샷 bezier 정보 및 자동샷일시 캐릭터 애니메이션 id 를 가지고 있음
    public class SHOT_INFO_EX : SHOT_INFO2
    {
	    /// <summary>
	    /// Ten curve points with three floats each, indexed [point, coordinate].
	    /// </summary>
	    public float[,] fshotbezier;
	    /// <summary>
	    /// One int per curve point, so exactly ten.
	    /// </summary>
	    public int[] lshotbeziertime;
	    public sbyte ccharanimationid;
        public float driverDistance; // 드라이버 비거리 계산을 위해 추가함

        /// <summary>
        /// Array.Clear on a two-dimensional array counts the flattened elements, so the length 30
        /// covers all 10 by 3 floats.
        /// </summary>
        public SHOT_INFO_EX()
        {
            fshotbezier = new float[10, 3];
            lshotbeziertime = new int[10];
            Array.Clear(fshotbezier, 0, 30);
            Array.Clear(lshotbeziertime, 0, 10);
        }

        /// <summary>
        /// Repeats the SHOT_INFO2 write sequence rather than calling it, then appends the curve,
        /// the times, the animation id and driverDistance. These methods are not virtual, so a
        /// SHOT_INFO_EX held in a SHOT_INFO2 variable runs the base method and writes only the base
        /// layout.
        /// </summary>
        public void MakeByteStream(ref byte[] stream, ref int pos)
        {
	        int i = 0;
	        int j = 0;
		    CONVERT_DATA.SByteToStream(ref stream, ref pos, this.gaugePowerPercent);
		    CONVERT_DATA.SByteToStream(ref stream, ref pos, this.gaugeCatchzoneType);
		    CONVERT_DATA.SByteToStream(ref stream, ref pos, this.autoshot);
		    CONVERT_DATA.FloatToStream(ref stream, ref pos, this.distance);
		    CONVERT_DATA.FloatToStream(ref stream, ref pos, this.remainDistance);
		    CONVERT_DATA.SByteToStream(ref stream, ref pos, this.shotType);
		    CONVERT_DATA.SByteToStream(ref stream, ref pos, this.startAreaType);
		    CONVERT_DATA.SByteToStream(ref stream, ref pos, this.endAreaType);
		    CONVERT_DATA.DoubleToStream(ref stream, ref pos, this.ballposx);
		    CONVERT_DATA.DoubleToStream(ref stream, ref pos, this.ballposy);
		    CONVERT_DATA.DoubleToStream(ref stream, ref pos, this.ballposz);
		    CONVERT_DATA.DoubleToStream(ref stream, ref pos, this.ballresultx);
		    CONVERT_DATA.DoubleToStream(ref stream, ref pos, this.ballresulty);
		    CONVERT_DATA.DoubleToStream(ref stream, ref pos, this.ballresultz);
		    CONVERT_DATA.SByteToStream(ref stream, ref pos, this.clubType);
		    CONVERT_DATA.ShortToStream(ref stream, ref pos, this.totalScore);
		    CONVERT_DATA.ByteToStream(ref stream, ref pos, this.skillUse);
		    this.skillInfo.MakeByteStream(ref stream, ref pos);
		    // Writes in row-major order: [0,0], [0,1], [0,2], [1,0], and so on. For example, point
		    // 3's third float [3,2] is float number 3*3+2 = 11, counting from zero, among the 30.
		    for (i = 0; i < 10; ++i)
		    {
			    for (j = 0; j < 3; ++j)
				    CONVERT_DATA.FloatToStream(ref stream, ref pos, this.fshotbezier[i, j]);
		    }

		    // All ten time ints come after all 30 floats; they are not interleaved with the
		    // points.
		    for (i = 0; i < 10; ++i)
		    {
			    CONVERT_DATA.IntToStream(ref stream, ref pos, this.lshotbeziertime[i]);
		    }

		    // The animation id and driverDistance end the extended record, after the curve data.
		    CONVERT_DATA.SByteToStream(ref stream, ref pos, this.ccharanimationid);
            CONVERT_DATA.FloatToStream(ref stream, ref pos, this.driverDistance);
	    }

        /// <summary>
        /// Reads the SHOT_INFO2 fields, then the 30 curve floats, the 10 times, the animation id
        /// and driverDistance, mirroring MakeByteStream.
        /// </summary>
        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
	        int i = 0;
	        int j = 0;
	        CONVERT_DATA.StreamToSByte(ref stream, ref pos, ref this.gaugePowerPercent);
	        CONVERT_DATA.StreamToSByte(ref stream, ref pos, ref this.gaugeCatchzoneType);
	        CONVERT_DATA.StreamToSByte(ref stream, ref pos, ref this.autoshot);
	        CONVERT_DATA.StreamToFloat(ref stream, ref pos, ref this.distance);
	        CONVERT_DATA.StreamToFloat(ref stream, ref pos, ref this.remainDistance);
	        CONVERT_DATA.StreamToSByte(ref stream, ref pos, ref this.shotType);
	        CONVERT_DATA.StreamToSByte(ref stream, ref pos, ref this.startAreaType);
	        CONVERT_DATA.StreamToSByte(ref stream, ref pos, ref this.endAreaType);
	        CONVERT_DATA.StreamToDouble(ref stream, ref pos, ref this.ballposx);
	        CONVERT_DATA.StreamToDouble(ref stream, ref pos, ref this.ballposy);
	        CONVERT_DATA.StreamToDouble(ref stream, ref pos, ref this.ballposz);
	        CONVERT_DATA.StreamToDouble(ref stream, ref pos, ref this.ballresultx);
	        CONVERT_DATA.StreamToDouble(ref stream, ref pos, ref this.ballresulty);
	        CONVERT_DATA.StreamToDouble(ref stream, ref pos, ref this.ballresultz);
	        CONVERT_DATA.StreamToSByte(ref stream, ref pos, ref this.clubType);
	        CONVERT_DATA.StreamToShort(ref stream, ref pos, ref this.totalScore);
	        CONVERT_DATA.StreamToByte(ref stream, ref pos, ref this.skillUse);
	        this.skillInfo.ParseByteStream(ref stream, ref pos);
            // Uses the same row-major order as the writer, so each point's x, y and z land in row
            // i.
            for (i = 0; i < 10; ++i)
		    {
			    for (j = 0; j < 3; ++j)
				    CONVERT_DATA.StreamToFloat(ref stream, ref pos, ref this.fshotbezier[i, j]);
		    }

		    for (i = 0; i < 10; ++i)
		    {
			    CONVERT_DATA.StreamToInt(ref stream, ref pos, ref this.lshotbeziertime[i]);
		    }

		    CONVERT_DATA.StreamToSByte(ref stream, ref pos, ref this.ccharanimationid);
		    CONVERT_DATA.StreamToFloat(ref stream, ref pos, ref this.driverDistance);
        }
    };

    /// <summary>
    /// A compensation entry: a type byte, a 32-bit amount, a 32-bit unique id and a 4-byte record
    /// value.
    /// </summary>
    public class COMPENSATION
    {
        public byte type;
        public int compensation;
        public int uniqueId;
        /// <summary>
        /// A struct field, so parsing writes into this object's own copy of it.
        /// </summary>
        public uRECORD record;

        public COMPENSATION()
        {
            
        }
        /// <summary>
        /// Reads type, compensation, uniqueId, then the record. It has no write counterpart.
        /// </summary>
        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref this.type);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref this.compensation);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref this.uniqueId);
            // Always reads the record as a float into dist. Reading time or value afterwards
            // reinterprets the same bits; for example, dist 1.0f reads back as the int 1065353216.
            CONVERT_DATA.StreamToFloat(ref stream, ref pos, ref this.record.dist);
        }

        /// <summary>
        /// Explicit layout puts dist, time and value at offset 0, so they share storage and only
        /// one meaning holds at a time.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        public struct uRECORD
        { 
            [FieldOffset(0)] public float dist;
            [FieldOffset(0)] public int time;
            [FieldOffset(0)] public int value;  
        }
    };

	/// <summary>
	/// A shorter player entry read from the stream: unique id, 18 login chars, character type,
	/// grade and level.
	/// </summary>
	public class WAITPLAYERJOIN_INFO
	{
        public UInt16 uniqueId;
        public char[] loginId;
        public byte charType;
        public byte grade;
        public byte level;

		/// <summary>
		/// Allocates the 18-char login buffer that ParseByteStream writes into.
		/// </summary>
		public WAITPLAYERJOIN_INFO()
        {
            loginId = new char[18];
            Array.Clear(loginId, 0, 18);
        }

        /// <summary>
        /// Same relative order as the matching fields of JOIN_INFO, but without the hub id and
        /// player index in between.
        /// </summary>
        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
	        CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref this.uniqueId);
	        CONVERT_DATA.StreamToChar(ref stream, ref pos, ref this.loginId, 18);
	        CONVERT_DATA.StreamToByte(ref stream, ref pos, ref this.charType);
	        CONVERT_DATA.StreamToByte(ref stream, ref pos, ref this.grade);
	        CONVERT_DATA.StreamToByte(ref stream, ref pos, ref this.level);
        }
    };
    /// <summary>
    /// A chat message to send. It has type and sound bytes and two fixed-width text buffers, each
    /// with a separate length byte.
    /// </summary>
    public class CHAT_INFO
    {
        public byte chatType;
        public byte sound;
        /// <summary>
        /// The length is a byte, so values from 0 to 255 can be sent.
        /// </summary>
        public byte nicknameLength;
        public char[] nickname;
        public byte chatLength;
        public char[] chat;

		/// <summary>
		/// Allocates the buffers at the exact widths MakeByteStream writes: 30 nickname chars and
		/// 512 chat chars.
		/// </summary>
		public CHAT_INFO()
        {
            nickname = new char[30];
            chat = new char[512];
            Array.Clear(nickname, 0, 30);
            Array.Clear(chat, 0, 512);
        }

        /// <summary>
        /// Always writes the full widths, whatever the lengths. For example, a 5-char nickname
        /// still takes all 30 slots, with nicknameLength sent as 5. Reused objects keep earlier
        /// chars in the unused slots unless the caller clears them.
        /// </summary>
        public void MakeByteStream(ref byte[] stream, ref int pos)
        {
	        CONVERT_DATA.ByteToStream(ref stream, ref pos, this.chatType);
	        CONVERT_DATA.ByteToStream(ref stream, ref pos, this.sound);
	        CONVERT_DATA.ByteToStream(ref stream, ref pos, this.nicknameLength);
	        CONVERT_DATA.CharToStream(ref stream, ref pos, this.nickname, 30);
	        CONVERT_DATA.ByteToStream(ref stream, ref pos, this.chatLength);
	        CONVERT_DATA.CharToStream(ref stream, ref pos, this.chat, 512);
        }
    };
    /// <summary>
    /// Quest completion data read as a block of 250 signed bytes.
    /// </summary>
    public class QUEST_INFO
    {
        public sbyte[] completedList;
        /// <summary>
        /// Allocates exactly the 250 entries ParseByteStream fills.
        /// </summary>
        public QUEST_INFO()
        {
            completedList = new sbyte[250];
            Array.Clear(completedList, 0, 250);
        }

        /// <summary>
        /// Reads all 250 entries in one call, starting at pos.
        /// </summary>
        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
	        CONVERT_DATA.StreamToMultiSByte(ref stream, ref pos, ref this.completedList, 250);
        }

    };
}
