/*
 * Defines records that are filled from a binary network message. Each class holds one structure's
 * fields, and its ParseByteStream reads them from a shared byte array in a fixed order. The buffer
 * and the cursor pos are passed by ref through every parser. A parent record therefore hands the
 * same cursor to the CONVERT_DATA readers and to its nested records, and each read picks up where
 * the previous one stopped. Constructors create the nested records that the parsers call into, so
 * an instance must be built with new before it is parsed.
 */
namespace NetMessage
{
    /// <summary>
    /// One ranking entry. The order of the reads in ParseByteStream is the byte order on the wire:
    /// an int, three ushorts, a long, 18 chars, then two bytes. A new field must be read at the
    /// same position the sender writes it, or every later field shifts.
    /// </summary>
    public class PVP_RANK_INFO
    {
        public int rank;
        public ushort currentWinningStreak;
        public ushort currentWin;
        public ushort currentLose;
        public long uId;
        /// <summary>
        /// Fixed-length buffer whose size, 18, is also the count passed to StreamToChar in
        /// ParseByteStream. The allocation and the read count must change together.
        /// </summary>
        public char[] loginId;
        public byte level;
        public byte grade;

        /// <summary>
        /// Allocates loginId before any parse, so the reader has a buffer of the length it is told
        /// to fill.
        /// </summary>
        public PVP_RANK_INFO()
        {
            loginId = new char[18];
            System.Array.Clear(loginId, 0, 18);
        }

        /// <summary>
        /// Starts reading at pos and leaves the shared cursor past grade. A caller reading a list
        /// can call this on a new instance for each entry with the same pos. For example, three
        /// entries take three calls in a row.
        /// </summary>
        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref rank);
            CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref currentWinningStreak);
            CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref currentWin);
            CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref currentLose);
            CONVERT_DATA.StreamToLong(ref stream, ref pos, ref uId);
            CONVERT_DATA.StreamToChar(ref stream, ref pos, ref loginId, 18);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref level);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref grade);
        }
    }

	/// <summary>
	/// Base friend record. Its ParseByteStream is virtual, so FRIEND_ADDITIONAL_INFO_KAKAO can read
	/// these fields first and then append its own.
	/// </summary>
	public class FRIEND_INFO_KAKAO
	{
		public char[] nickname;
		public long uId;
		public byte level;
		public byte grade;
		/// <summary>
		/// Kept as a 128-entry byte array and read with StreamToMultiByte, while nickname is a char
		/// array read with StreamToChar. The two text-like fields go through different CONVERT_DATA
		/// methods.
		/// </summary>
		public byte[] pictureUrl;
		
		/// <summary>
		/// Allocates both buffers at the sizes that ParseByteStream later passes as read counts, 30
		/// and 128.
		/// </summary>
		public FRIEND_INFO_KAKAO() 
		{
			nickname = new char[30];
			pictureUrl = new byte[128];
			System.Array.Clear(nickname, 0, 30);
			System.Array.Clear(pictureUrl, 0, 128);
		}
		
		/// <summary>
		/// Virtual, so a call through a FRIEND_INFO_KAKAO reference on a derived instance still
		/// reads the full derived layout, and pos ends after the derived fields.
		/// </summary>
		public virtual void ParseByteStream(ref byte[] stream, ref int pos) 
		{
			CONVERT_DATA.StreamToChar(ref stream, ref pos, ref nickname, 30);
			CONVERT_DATA.StreamToLong(ref stream, ref pos, ref uId);
			CONVERT_DATA.StreamToByte(ref stream, ref pos, ref level);
			CONVERT_DATA.StreamToByte(ref stream, ref pos, ref grade);
			// Last field of the base layout. A derived record's own fields start immediately after
			// it on the wire.
			CONVERT_DATA.StreamToMultiByte(ref stream, ref pos, ref pictureUrl, 128);
		}
	}

	/// <summary>
	/// Extends the base friend layout with extra fields. The stream must carry the base fields
	/// first, because the override reads them through base.ParseByteStream before anything else.
	/// </summary>
	public class FRIEND_ADDITIONAL_INFO_KAKAO : FRIEND_INFO_KAKAO
	{		
		//추가된 데이터
		public byte recvCongratulate;
		/// <summary>
		/// Two entries, matching the loop bound of 2 in ParseByteStream. A shorter array would
		/// throw IndexOutOfRangeException during the parse.
		/// </summary>
		public byte[] sendCongratulate;

		/// <summary>
		/// Created in the constructor because ParseByteStream calls rankInfo.ParseByteStream
		/// directly. A null here would throw NullReferenceException.
		/// </summary>
		public RANK_INFO rankInfo;

		public DBTIMESTAMP heartRecvTime;
		
		/// <summary>
		/// The base constructor runs first, so nickname and pictureUrl already exist when these
		/// members are created.
		/// </summary>
		public FRIEND_ADDITIONAL_INFO_KAKAO()
		{
			sendCongratulate = new byte[2];
			rankInfo = new RANK_INFO();
			heartRecvTime = new DBTIMESTAMP();
		}

		/// <summary>
		/// Wire order is the base fields, recvCongratulate, two sendCongratulate bytes, rankInfo,
		/// then heartRecvTime. The nested records consume whatever their own parsers read, and pos
		/// continues after them.
		/// </summary>
		public override void ParseByteStream(ref byte[] stream, ref int pos) 
		{
			base.ParseByteStream(ref stream, ref pos);
			CONVERT_DATA.StreamToByte(ref stream, ref pos, ref recvCongratulate);
			// Each element is passed by ref, so the reader writes straight into
			// sendCongratulate[0] and then sendCongratulate[1].
			for (int i = 0; i < 2; ++i)
			{
				CONVERT_DATA.StreamToByte(ref stream, ref pos, ref sendCongratulate[i]);
			}
			rankInfo.ParseByteStream(ref stream, ref pos); 
			heartRecvTime.ParseByteStream(ref stream, ref pos);
		}
	}

	/// <summary>
	/// Two ints read back to back, hiveInviteCnt first. The parser is virtual like the friend
	/// record's, so a subclass could append fields after these two.
	/// </summary>
	public class FRIENDS_INVITE_INFO
	{
		public int hiveInviteCnt;
		public int facebookInviteCnt;
		
		public FRIENDS_INVITE_INFO()
		{
		}

		public virtual void ParseByteStream(ref byte[] stream, ref int pos) 
		{
			CONVERT_DATA.StreamToInt(ref stream, ref pos, ref hiveInviteCnt);
			CONVERT_DATA.StreamToInt(ref stream, ref pos, ref facebookInviteCnt);
		}
	}

    /// <summary>
    /// Unlike most records here, this one starts with the loginId chars on the wire, followed by
    /// two ints and the nested gainTime.
    /// </summary>
    public class LEGENDITEMGETUSERINFO
    {
        public char[] loginId;
        public int itemId;
        public int level;
        public DBTIMESTAMP gainTime;

        /// <summary>
        /// gainTime must exist before parsing because ParseByteStream calls into it rather than
        /// assigning it.
        /// </summary>
        public LEGENDITEMGETUSERINFO()
        {
            loginId = new char[18];
            System.Array.Clear(loginId, 0, 18);
            gainTime = new DBTIMESTAMP();
        }

        /// <summary>
        /// Reads the 18 login chars, then itemId and level, then lets gainTime consume its own
        /// bytes from the same cursor.
        /// </summary>
        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToChar(ref stream, ref pos, ref loginId, 18);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref itemId);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref level);
            gainTime.ParseByteStream(ref stream, ref pos);
        }
    }

    /// <summary>
    /// Pair of bytes read in the order itemRank then increasedMultiple.
    /// </summary>
    public class CHANCE_INCREASING_INFO
    {
        public byte itemRank;
        public byte increasedMultiple;

        public CHANCE_INCREASING_INFO()
        {
        }

        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref itemRank);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref increasedMultiple);
        }
    }

    /// <summary>
    /// Wraps two increase entries and a time limit. The count 2 appears in both the constructor
    /// loop and the parser loop, so both must change together.
    /// </summary>
    public class CHANCE_ADDITIONAL_INFO
    {
        public CHANCE_INCREASING_INFO[] increasingInfo;   //길이 2짜리 배열일 것
        public DBTIMESTAMP limitTime;

        public CHANCE_ADDITIONAL_INFO()
        {
            // Each slot gets its own instance because ParseByteStream calls into every element. A
            // null slot would throw.
            increasingInfo = new CHANCE_INCREASING_INFO[2];
            for (int i = 0; i < 2; ++i)
            {
                increasingInfo[i] = new CHANCE_INCREASING_INFO();
            }
            limitTime = new DBTIMESTAMP();
        }

        /// <summary>
        /// Reads both increase entries back to back, two byte reads each, so four byte reads happen
        /// before limitTime.
        /// </summary>
        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            for (int i = 0; i < 2; ++i)
            {
                increasingInfo[i].ParseByteStream(ref stream, ref pos);
            }
            limitTime.ParseByteStream(ref stream, ref pos);
        }
    }

    /// <summary>
    /// Composite record: two ints, a signed inventoryIndex, then the nested additional info and
    /// chance item, each parsed in place from the same cursor.
    /// </summary>
    public class CHANCE_DROP_INFO
    {
        public int dropType;
        public int dropValue;
        /// <summary>
        /// Signed, so it is read with StreamToSByte rather than StreamToByte, and a value above 127
        /// on the wire comes out negative.
        /// </summary>
        public sbyte inventoryIndex;
        public CHANCE_ADDITIONAL_INFO additionalInfo;
        public CHANCEITEM chanceItem;

        /// <summary>
        /// Both nested records are created here because ParseByteStream calls into them directly.
        /// </summary>
        public CHANCE_DROP_INFO()
        {
            additionalInfo = new CHANCE_ADDITIONAL_INFO();
            chanceItem = new CHANCEITEM();
        }

        /// <summary>
        /// Order matters: additionalInfo is read before chanceItem, and each consumes its own bytes
        /// before the next begins.
        /// </summary>
        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref dropType);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref dropValue);
            CONVERT_DATA.StreamToSByte(ref stream, ref pos, ref inventoryIndex);
            additionalInfo.ParseByteStream(ref stream, ref pos);
            chanceItem.ParseByteStream(ref stream, ref pos);
        }
    }

    /// <summary>
    /// A long followed by a single byte, read in that order.
    /// </summary>
    public class CONNECTING_FRIEND_INFO
    {
        public long hubKey;
        public byte channelIndex;

        public CONNECTING_FRIEND_INFO()
        {
        }

        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToLong(ref stream, ref pos, ref hubKey);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref channelIndex);
        }
    }

    /// <summary>
    /// Base round layout of five ints. ParseByteStream is virtual so TOURNEY_ROUND_RANK can append
    /// to it.
    /// </summary>
    public class TOURNEY_ROUND
    {
        public int round;
        public int courseIndex;
        public int score;
        public int point;
        public int tryCount;

        public TOURNEY_ROUND()
        {
        }

        /// <summary>
        /// Reads round, courseIndex, score, point, then tryCount, five ints in that order.
        /// </summary>
        public virtual void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref round);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref courseIndex);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref score);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref point);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref tryCount);
        }
    }

    /// <summary>
    /// Adds rank and tourPoint after the five base ints, so one rank entry reads seven ints in all.
    /// </summary>
    public class TOURNEY_ROUND_RANK : TOURNEY_ROUND
    {
        public int rank;
        public int tourPoint;

        public TOURNEY_ROUND_RANK()
        {
        }

        public override void ParseByteStream(ref byte[] stream, ref int pos)
        {
            // The base fields come first on the wire, so base.ParseByteStream has to run before
            // the two extra reads.
            base.ParseByteStream(ref stream, ref pos);

            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref rank);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref tourPoint);
        }
    }

    /// <summary>
    /// A player entry followed by a fixed set of four rounds.
    /// </summary>
    public class TOURNEY_CHAR
    {
        public long uId;
        public char[] loginId;
        public byte level;
        public byte grade;
        /// <summary>
        /// Holds base-type rounds. Because ParseByteStream is virtual, putting a TOURNEY_ROUND_RANK
        /// in a slot would make that slot read two more ints and shift every later field.
        /// </summary>
        public TOURNEY_ROUND[] tourneyRound;

        /// <summary>
        /// Creates all four rounds up front, since the parser loops over every slot and calls into
        /// it.
        /// </summary>
        public TOURNEY_CHAR()
        {
            loginId = new char[18];
            System.Array.Clear(loginId, 0, 18);

            tourneyRound = new TOURNEY_ROUND[4];
            for (int i = 0; i < 4; ++i)
            {
                tourneyRound[i] = new TOURNEY_ROUND();
            }
        }

        /// <summary>
        /// Example: after uId, 18 login chars, level and grade, the loop reads 4 rounds × 5 ints =
        /// 20 ints, and pos ends after the last round.
        /// </summary>
        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToLong(ref stream, ref pos, ref uId);
            CONVERT_DATA.StreamToChar(ref stream, ref pos, ref loginId, 18);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref level);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref grade);

            for (int i = 0; i < 4; ++i)
            {
                tourneyRound[i].ParseByteStream(ref stream, ref pos);
            }
        }
    }

    /// <summary>
    /// Same leading fields as TOURNEY_CHAR (uId, loginId, level, grade) followed by two ints
    /// instead of rounds.
    /// </summary>
    public class TOUR_RANK_INFO
    {
        public long uId;
        public char[] loginId;
        public byte level;
        public byte grade;
        public int rank;
        public int tourPoint;

        public TOUR_RANK_INFO()
        {
            loginId = new char[18];
            System.Array.Clear(loginId, 0, 18);
        }

        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToLong(ref stream, ref pos, ref uId);
            CONVERT_DATA.StreamToChar(ref stream, ref pos, ref loginId, 18);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref level);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref grade);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref rank);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref tourPoint);
        }
    }

    /// <summary>
    /// Two ints followed by two nested timestamps, both created in the constructor because the
    /// parser calls into them.
    /// </summary>
    public class TROPHY_INFO
    {
        public int trophyId;
        public int trophyCount;

        public DBTIMESTAMP recvRewardTime;
        public DBTIMESTAMP firstGainTime;

        public TROPHY_INFO()
        {
            recvRewardTime = new DBTIMESTAMP();
            firstGainTime = new DBTIMESTAMP();
        }

        /// <summary>
        /// recvRewardTime is read before firstGainTime. Swapping the two calls would silently
        /// exchange the times without any error.
        /// </summary>
        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref trophyId);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref trophyCount);
            recvRewardTime.ParseByteStream(ref stream, ref pos);
            firstGainTime.ParseByteStream(ref stream, ref pos);
        }
    }

    /// <summary>
    /// One int followed by a fixed list of ten ints.
    /// </summary>
    public class COUPON_EVENT_INFO
    {
        public int coupon;
        /// <summary>
        /// Ten slots, matching the parse loop bound of 10. A shorter array would throw during the
        /// parse.
        /// </summary>
        public int[] couponRegist;

        public COUPON_EVENT_INFO()
        {
            couponRegist = new int[10];
        }

        /// <summary>
        /// Example: coupon, then couponRegist[0] through couponRegist[9], eleven int reads in all,
        /// each written into its slot through ref.
        /// </summary>
        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref coupon);
            for (int i = 0; i < 10; ++i)
                CONVERT_DATA.StreamToInt(ref stream, ref pos, ref couponRegist[i]);
        }
    }

    /// <summary>
    /// Two ints. The parser is virtual so a subclass can append fields after them.
    /// </summary>
    public class WORLDRANK_ROUND
    {
        public int worldRankRoundId;
        public int tryCount;

        public WORLDRANK_ROUND()
        {
        }

        public virtual void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref worldRankRoundId);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref tryCount);
        }
    }

    /// <summary>
    /// Player identity fields followed by five ints: rank and four counters.
    /// </summary>
    public class WORLDRANK_RANK
    {
        public long uId;
        public char[] loginId;
        public byte level;
        public byte grade;
        public int rank;
        public int playRoundCount;
        public int top3Count;
        public int top1Count;
        public int rankPoint;

        public WORLDRANK_RANK()
        {
            loginId = new char[18];
            System.Array.Clear(loginId, 0, 18);
        }

        /// <summary>
        /// The login chars come after uId here, and level is read before grade.
        /// </summary>
        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToLong(ref stream, ref pos, ref uId);
            CONVERT_DATA.StreamToChar(ref stream, ref pos, ref loginId, 18);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref level);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref grade);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref rank);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref playRoundCount);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref top3Count);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref top1Count);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref rankPoint);
        }
    }

    /// <summary>
    /// Same counters as WORLDRANK_RANK without loginId, level, grade and rank. It is a separate
    /// class, not a subclass, so a layout change to one does not carry over to the other.
    /// </summary>
    public class WORLDRANK_ROOM_RANK
    {
        public long uId;
        public int playRoundCount;
        public int top3Count;
        public int top1Count;
        public int rankPoint;

        public WORLDRANK_ROOM_RANK()
        {
        }

        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToLong(ref stream, ref pos, ref uId);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref playRoundCount);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref top3Count);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref top1Count);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref rankPoint);
        }
    }

    /// <summary>
    /// Three ints in the order percent, rank, rankPoint.
    /// </summary>
    public class WORLDRANK_STANDARD
    {
        public int percent;
        public int rank;
        public int rankPoint;

        public WORLDRANK_STANDARD()
        {
        }

        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref percent);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref rank);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref rankPoint);
        }
    }

    /// <summary>
    /// Five ints followed by a float. rankRange is the only float read in this set of records.
    /// </summary>
    public class WORLDRANK_BEFORE_RANK
    {
        public int rank;
        public int playRoundCount;
        public int top3Count;
        public int top1Count;
        public int rankPoint;
        public float rankRange;

        public WORLDRANK_BEFORE_RANK()
        {
        }

        /// <summary>
        /// The float comes last, after rankPoint, and is read with StreamToFloat.
        /// </summary>
        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref rank);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref playRoundCount);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref top3Count);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref top1Count);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref rankPoint);
            CONVERT_DATA.StreamToFloat(ref stream, ref pos, ref rankRange);
        }
    }

    /// <summary>
    /// Guild record with two char buffers of different lengths, 13 and 18, and two seven-entry
    /// history arrays.
    /// </summary>
    public class GUILDINFO
    {
        public int guildUniqueId;
        public char[] guildName;
        public char[] guildMasterName;
        public byte languageCode;
        public ushort emblemId;
        public byte join;
        public int fame;
        public int weeklyFame;
        public ushort memberLimit;
        public ushort CurrentmemberCount;
        /// <summary>
        /// Seven int entries, matching the first loop in ParseByteStream.
        /// </summary>
        public int[] rankHistory;
        /// <summary>
        /// Seven ushort entries, matching the second loop. The element type differs from
        /// rankHistory, so the two lists take different readers.
        /// </summary>
        public ushort[] missionHistory;
        public int winningCount;
        public int ladderPoint;
        public int beforeWeeklyFame;

        /// <summary>
        /// Allocates every array the parser writes into, at the lengths the parser uses.
        /// </summary>
        public GUILDINFO()
        {
            guildName = new char[13];
            System.Array.Clear(guildName, 0, 13);

            guildMasterName = new char[18];
            System.Array.Clear(guildMasterName, 0, 18);

            rankHistory = new int[7];
            missionHistory = new ushort[7];
        }

        /// <summary>
        /// Example of the history part: after CurrentmemberCount come seven ints for
        /// rankHistory[0..6], then seven ushorts for missionHistory[0..6]. The two lists are not
        /// interleaved, and the last three ints follow them.
        /// </summary>
        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref guildUniqueId);
            CONVERT_DATA.StreamToChar(ref stream, ref pos, ref guildName, 13);
            CONVERT_DATA.StreamToChar(ref stream, ref pos, ref guildMasterName, 18);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref languageCode);
            CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref emblemId);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref join);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref fame);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref weeklyFame);
            CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref memberLimit);
            CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref CurrentmemberCount);
            for (int i = 0; i < 7; ++i)
            {
                CONVERT_DATA.StreamToInt(ref stream, ref pos, ref rankHistory[i]);
            }
            for (int i = 0; i < 7; ++i)
            {
                CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref missionHistory[i]);
            }
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref winningCount);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref ladderPoint);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref beforeWeeklyFame);
        }
    }

    /// <summary>
    /// Wire order differs from declaration order. It is guildRank, languageCode,
    /// CurrentmemberCount, fame, guildName, then emblemId. Only the read order in ParseByteStream
    /// decides the layout, so reordering the fields above changes nothing.
    /// </summary>
    public class FRIENDGUILDINFO
    {
        public int guildRank;
        public byte languageCode;
        public char[] guildName;
        public ushort emblemId;
        public int fame;
        public ushort CurrentmemberCount;

        public FRIENDGUILDINFO()
        {
            guildName = new char[13];
            System.Array.Clear(guildName, 0, 13);
        }

        /// <summary>
        /// guildName is read fifth here, after fame, while GUILDINFO and GUILDLISTINFO read the
        /// guild name right after the leading int. A read order cannot be copied between these
        /// records.
        /// </summary>
        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref guildRank);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref languageCode);
            CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref CurrentmemberCount);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref fame);
            CONVERT_DATA.StreamToChar(ref stream, ref pos, ref guildName, 13);
            CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref emblemId);
        }
    }

    /// <summary>
    /// Member entry. grade is read before level, the reverse of PVP_RANK_INFO and TOUR_RANK_INFO,
    /// so the order has to be checked per record.
    /// </summary>
    public class GUILDMEMBERINFO
    {
        public long hubUniqueId;
        public char[] loginId;
        public byte grade;
        public byte level;
        public byte guildGrade;
        public int fame;
        public int weeklyFame;
        public ushort lastWeekRank;

        public GUILDMEMBERINFO()
        {
        }

        /// <summary>
        /// Reads a long, 18 login chars, three bytes, two ints, then a ushort.
        /// </summary>
        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToLong(ref stream, ref pos, ref hubUniqueId);
            CONVERT_DATA.StreamToChar(ref stream, ref pos, ref loginId, 18);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref grade);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref level);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref guildGrade);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref fame);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref weeklyFame);
            CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref lastWeekRank);
        }
    }

    /// <summary>
    /// The local player's own guild standing. The layout starts with a byte and ends with a byte,
    /// with ints and a ushort between them.
    /// </summary>
    public class MYGUILDMEMBERINFO
    {
        public byte guildGrade;
        public int fame;
        public int weeklyFame;
        public ushort lastWeekRank;
        public int recvMissionReward;
        public byte guildWarReward;

        public MYGUILDMEMBERINFO()
        {
        }

        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref guildGrade);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref fame);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref weeklyFame);
            CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref lastWeekRank);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref recvMissionReward);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref guildWarReward);
        }
    }

    /// <summary>
    /// Guild list entry. It is read as an int, 13 name chars, a ushort, an int, two ushorts, then
    /// two ints.
    /// </summary>
    public class GUILDLISTINFO
    {
        public int guildUniqueId;
        public char[] guildName;
        public ushort emblemId;
        public int weeklyFame;
        public ushort memberLimit;
        public ushort CurrentmemberCount;
        public int rank;
        public int rastWeekRank;

        public GUILDLISTINFO()
        {
            guildName = new char[13];
            System.Array.Clear(guildName, 0, 13);
        }

        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref guildUniqueId);
            CONVERT_DATA.StreamToChar(ref stream, ref pos, ref guildName, 13);
            CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref emblemId);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref weeklyFame);
            CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref memberLimit);
            CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref CurrentmemberCount);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref rank);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref rastWeekRank);
        }
    }

    /// <summary>
    /// Guild message with an 18-char login and a 100-char text buffer. The constructor allocates
    /// both at the counts the parser passes.
    /// </summary>
    public class GUILD_MESSAGE
    {
        public long messageId;
        public long hubUniqueId;
        public byte level;
        public byte grade;
        public char[] loginId;
        public char[] messageText;
        public DBTIMESTAMP regDate;

        public GUILD_MESSAGE()
        {
            loginId = new char[18];
            System.Array.Clear(loginId, 0, 18);
            messageText = new char[100];
            System.Array.Clear(messageText, 0, 100);
            regDate = new DBTIMESTAMP();
        }

        /// <summary>
        /// Two longs, then level and grade, then the two char buffers, and finally regDate, which
        /// consumes its own bytes.
        /// </summary>
        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToLong(ref stream, ref pos, ref messageId);
            CONVERT_DATA.StreamToLong(ref stream, ref pos, ref hubUniqueId);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref level);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref grade);
            CONVERT_DATA.StreamToChar(ref stream, ref pos, ref loginId, 18);
            CONVERT_DATA.StreamToChar(ref stream, ref pos, ref messageText, 100);
            regDate.ParseByteStream(ref stream, ref pos);
        }
    }

    /// <summary>
    /// Notice text followed by a timestamp. regDate is created in the constructor because the
    /// parser calls into it.
    /// </summary>
    public class GUILD_NOTICE
    {
        public char[] noticeText;
        public DBTIMESTAMP regDate;

        public GUILD_NOTICE()
        {
            regDate = new DBTIMESTAMP();
        }

        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            // The text is read with a count of 100, and regDate starts right after those chars.
            CONVERT_DATA.StreamToChar(ref stream, ref pos, ref noticeText, 100);
            regDate.ParseByteStream(ref stream, ref pos);
        }
    }

    /// <summary>
    /// Guild ranking entry: an int id, 13 name chars, a ushort emblem, then three ints.
    /// </summary>
    public class GUILD_MATCH_RANK
    {
        public int guildUniqueId;
        public char[] guildName;
        public ushort emblemId;
        public int rank;
        public int score;
        public int point;

        public GUILD_MATCH_RANK()
        {
            guildName = new char[13];
            System.Array.Clear(guildName, 0, 13);
        }

        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref guildUniqueId);
            CONVERT_DATA.StreamToChar(ref stream, ref pos, ref guildName, 13);
            CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref emblemId);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref rank);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref score);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref point);
        }
    }

    /// <summary>
    /// Per-member match ranking. grade is read before level, followed by four ints.
    /// </summary>
    public class GUILD_MATCH_MEMBER_RANK
    {
        public long hubUniqueId;
        public char[] loginId;
        public byte grade;
        public byte level;
        public int rank;
        public int beforeRank;
        public int score;
        public int point;

        public GUILD_MATCH_MEMBER_RANK()
        {
            loginId = new char[18];
            System.Array.Clear(loginId, 0, 18);
        }

        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToLong(ref stream, ref pos, ref hubUniqueId);
            CONVERT_DATA.StreamToChar(ref stream, ref pos, ref loginId, 18);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref grade);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref level);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref rank);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref beforeRank);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref score);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref point);
        }
    }

    /// <summary>
    /// Short record: 18 login chars, then rank and score.
    /// </summary>
    public class GUILD_MATCH_MEMBER_LAST_RANK
    {
        public char[] loginId;
        public int rank;
        public int score;

        public GUILD_MATCH_MEMBER_LAST_RANK()
        {
            loginId = new char[18];
            System.Array.Clear(loginId, 0, 18);
        }

        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToChar(ref stream, ref pos, ref loginId, 18);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref rank);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref score);
        }
    }

    /// <summary>
    /// Ends with a single channelIndex byte after grade and level.
    /// </summary>
    public class GUILD_MATCH_PLAYABLE_MEMBER
    {
        public long hubUniqueId;
        public char[] loginId;
        public byte grade;
        public byte level;
        public byte channelIndex;

        public GUILD_MATCH_PLAYABLE_MEMBER()
        {
            loginId = new char[18];
            System.Array.Clear(loginId, 0, 18);
        }

        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToLong(ref stream, ref pos, ref hubUniqueId);
            CONVERT_DATA.StreamToChar(ref stream, ref pos, ref loginId, 18);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref grade);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref level);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref channelIndex);
        }
    }

    /// <summary>
    /// Two ints, guildLeagueId first.
    /// </summary>
    public class GUILD_MATCH_JOINED_INFO
    {
        public int guildLeagueId;
        public int guildCount;

        public GUILD_MATCH_JOINED_INFO()
        {
        }

        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref guildLeagueId);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref guildCount);
        }
    }

	/// <summary>
	/// Five ints read in declaration order.
	/// </summary>
	public class WORLD_CAREER_INFO
	{
		public int worldGrade;
		public int worldCareerId;
		public int currentWorldGrade;
		public int clearQuestId;
		public int tryCount;
		
		public WORLD_CAREER_INFO()
		{
		}
		
		public void ParseByteStream(ref byte[] stream, ref int pos) 
		{
			CONVERT_DATA.StreamToInt(ref stream, ref pos, ref worldGrade);
			CONVERT_DATA.StreamToInt(ref stream, ref pos, ref worldCareerId);
			CONVERT_DATA.StreamToInt(ref stream, ref pos, ref currentWorldGrade);
			CONVERT_DATA.StreamToInt(ref stream, ref pos, ref clearQuestId);
			CONVERT_DATA.StreamToInt(ref stream, ref pos, ref tryCount);
		}
	}

    /// <summary>
    /// Event ranking entry. Unlike GUILD_MATCH_MEMBER_RANK, level is read before grade here.
    /// </summary>
    public class EVENTMATCH_RANK
    {
        public long hubUniqueId;
        public char[] loginId;
        public byte level;
        public byte grade;
        public int rank;
        public int score;
        public int point;

        public EVENTMATCH_RANK()
        {
            loginId = new char[18];
            System.Array.Clear(loginId, 0, 18);
        }

        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToLong(ref stream, ref pos, ref hubUniqueId);
            CONVERT_DATA.StreamToChar(ref stream, ref pos, ref loginId, 18);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref level);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref grade);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref rank);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref score);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref point);
        }
    }

    /// <summary>
    /// Three ints read in declaration order.
    /// </summary>
    public class EVENTMATCH_INFO
    {
        public int Tournament_Index;
        public int playCount;
        public int userCount;

        public EVENTMATCH_INFO()
        {
        }

        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref Tournament_Index);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref playCount);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref userCount);
        }
    }

    /// <summary>
    /// Five ints followed by the isRecvReward byte.
    /// </summary>
    public class EVENTMATCH_PERSONAL_CACHE
    {
        public int dbUniqueid;
        public int Tournament_Index;
        public int rank;
        public int score;
        public int point;
        public byte isRecvReward;

        public EVENTMATCH_PERSONAL_CACHE()
        {
        }

        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref dbUniqueid);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref Tournament_Index);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref rank);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref score);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref point);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref isRecvReward);
        }
    }

    /// <summary>
    /// Three raw byte buffers of 100, 32 and 16 entries. The same counts are passed to
    /// StreamToMultiByte, so the allocations and the reads must stay in step.
    /// </summary>
    public class VERSION_INFO
    {
        public byte[] CDNUrl;
        public byte[] Filename;
        public byte[] ClientType;

        public VERSION_INFO()
        {
            CDNUrl = new byte[100];
            System.Array.Clear(CDNUrl, 0, 100);
            Filename = new byte[32];
            System.Array.Clear(Filename, 0, 32);
            ClientType = new byte[16];
            System.Array.Clear(ClientType, 0, 16);
        }

        /// <summary>
        /// Reads CDNUrl, Filename, then ClientType, each into its preallocated buffer.
        /// </summary>
        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToMultiByte(ref stream, ref pos, ref CDNUrl, 100);
            CONVERT_DATA.StreamToMultiByte(ref stream, ref pos, ref Filename, 32);
            CONVERT_DATA.StreamToMultiByte(ref stream, ref pos, ref ClientType, 16);
        }
    }

    /// <summary>
    /// Opponent guild summary: an int id, 13 name chars, then a ushort emblem.
    /// </summary>
    public class GUILDWAR_OPPONENT_INFO
    {
        public int opponentGuildUniqueId;
        public char[] opponentGuildName;
        public ushort opponentEmblemId;

        public GUILDWAR_OPPONENT_INFO()
        {
            opponentGuildName = new char[13];
            System.Array.Clear(opponentGuildName, 0, 13);
        }

        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref opponentGuildUniqueId);
            CONVERT_DATA.StreamToChar(ref stream, ref pos, ref opponentGuildName, 13);
            CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref opponentEmblemId);
        }
    }

    // 길드전 우리 길드원 정보
    public class GUILDWAR_MY_MEMBER_INFO
    {
        public long hubUniqueId;
        public char[] loginId;
        public byte grade;
        public byte level;
        public int star;

        public GUILDWAR_MY_MEMBER_INFO()
        {
            loginId = new char[18];
            System.Array.Clear(loginId, 0, 18);
        }

        /// <summary>
        /// GUILDWAR_OPPONENT_FIGHT_INFO inherits this method unchanged. Because it is not virtual,
        /// any subclass reads exactly this layout, ending with the star int.
        /// </summary>
        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToLong(ref stream, ref pos, ref hubUniqueId);
            CONVERT_DATA.StreamToChar(ref stream, ref pos, ref loginId, 18);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref grade);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref level);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref star);
        }
    }

    // 길드전 준비창의 상대 길드원 정보
    public class GUILDWAR_OPPONENT_PREPARE_INFO
    {
        public long hubUniqueId;
        public char[] loginId;
        public byte grade;
        public byte level;

        public GUILDWAR_OPPONENT_PREPARE_INFO()
        {
            loginId = new char[18];
            System.Array.Clear(loginId, 0, 18);
        }

        /// <summary>
        /// Same layout as GUILDWAR_MY_MEMBER_INFO without the trailing star int. Parsing one with
        /// the other's method would be off by that int.
        /// </summary>
        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToLong(ref stream, ref pos, ref hubUniqueId);
            CONVERT_DATA.StreamToChar(ref stream, ref pos, ref loginId, 18);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref grade);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref level);
        }
    }

    // 길드전 경기창의 상대 길드원 정보 (우리 길드원 정보와 같은 구조)
    public class GUILDWAR_OPPONENT_FIGHT_INFO : GUILDWAR_MY_MEMBER_INFO
    {
    }

    // 길드전 개인전 결과
    public class GUILDWAR_HISTORY
    {
        public long hubUniqueId;
        public long opponentHubUniqueId;
        public int result;
        public int star;

        public GUILDWAR_HISTORY()
        {
        }

        /// <summary>
        /// Two longs followed by two ints, in the order hubUniqueId, opponentHubUniqueId, result,
        /// star.
        /// </summary>
        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToLong(ref stream, ref pos, ref hubUniqueId);
            CONVERT_DATA.StreamToLong(ref stream, ref pos, ref opponentHubUniqueId);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref result);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref star);
        }
    }

}
