/*
 * Messages for the sponsorship feature: requests for period state, period details, reward details
 * and rankings, the answers that parse them, and the record types decoded from those answers.
 * Several answers read fixed-size blocks of records, reading every slot so the stream position
 * stays aligned and keeping only as many as the server's count says. SponsorshipInfo is shared by
 * the waiting, selecting and observation answers, and each record's static readPacket advances the
 * pos the caller passes in. Only the sponsee-selection request builds its own buffer; the others
 * send through ServerRequestWithoutDataTemplate.
 */
using UnityEngine;
using Interface;
using System;
using System.Collections.Generic;

namespace NetMessage
{
    /// <summary>
    /// One world-star record as laid out in the stream; readPacket fills the fields in declaration
    /// order.
    /// </summary>
    public class WorldstarInfo
	{
		public long		hubUniqueId;
		/// <summary>
		/// Holds MAX_STARID_LEN + 1 chars, the same count readPacket reads, so the name always
		/// takes a fixed width of the stream.
		/// </summary>
		public char[]	loginId = new char[SIZE_DEFINE.MAX_STARID_LEN + 1];
		public int		rank;
		public int		playRoundCount;
		public int		top3Count;
		public int		top1Count;
		public int		prizeMoney;
		public int		remainTicket;
		public int		sponsorCount;
		public int		congratulatoryMoney;
		public byte		supportingState;
		public byte		level;
		public byte		grade;
		
		
		
		/// <summary>
		/// Builds a one-line debug string; supportingState, level and grade are left out.
		/// </summary>
		public override string ToString() 
		{
			string output = string.Empty;
			
			output += "[uid = " + hubUniqueId;
			// Trailing NUL padding is trimmed, so a buffer holding abc followed by NULs prints as
			// abc, and a null array prints as empty.
			output += ",loginId = " + (loginId != null ? new string(loginId).TrimEnd('\0') : string.Empty);
			output += ",rank = " + rank;
			output += ",playRoundCount = " + playRoundCount;
			output += ",top3Count = " + top3Count;
			output += ",top1Count = " + top1Count;
			output += ",prizeMoney = " + prizeMoney;
			output += ",remainTicket = " + remainTicket;
			output += ",sponsorCount = " + sponsorCount;
			output += ",congratulatoryMoney = " + congratulatoryMoney;
			output += "]";
			
			return output;
		}
		
		/// <summary>
		/// Fields are read in the fixed stream order from pos, advancing it through the caller's
		/// ref; the three trailing bytes come after all the ints, so adding or moving a field
		/// shifts everything read after it.
		/// </summary>
		public static WorldstarInfo readPacket (ref byte[] stream, ref int pos) 
		{
			WorldstarInfo worldstarInfo = new WorldstarInfo();
			
			CONVERT_DATA.StreamToLong (ref stream, ref pos, ref worldstarInfo.hubUniqueId);
			CONVERT_DATA.StreamToChar(ref stream, ref pos, ref worldstarInfo.loginId, SIZE_DEFINE.MAX_STARID_LEN + 1);
			CONVERT_DATA.StreamToInt(ref stream, ref pos, ref worldstarInfo.rank);
			CONVERT_DATA.StreamToInt(ref stream, ref pos, ref worldstarInfo.playRoundCount);
			CONVERT_DATA.StreamToInt(ref stream, ref pos, ref worldstarInfo.top3Count);
			CONVERT_DATA.StreamToInt(ref stream, ref pos, ref worldstarInfo.top1Count);
			CONVERT_DATA.StreamToInt(ref stream, ref pos, ref worldstarInfo.prizeMoney);
			CONVERT_DATA.StreamToInt(ref stream, ref pos, ref worldstarInfo.remainTicket);
			CONVERT_DATA.StreamToInt(ref stream, ref pos, ref worldstarInfo.sponsorCount);
			CONVERT_DATA.StreamToInt(ref stream, ref pos, ref worldstarInfo.congratulatoryMoney);
			CONVERT_DATA.StreamToByte(ref stream, ref pos, ref worldstarInfo.supportingState);
			CONVERT_DATA.StreamToByte(ref stream, ref pos, ref worldstarInfo.level);
			CONVERT_DATA.StreamToByte(ref stream, ref pos, ref worldstarInfo.grade);
			return worldstarInfo;
		}
	}
	
	/// <summary>
	/// Special sponsor record: uid, fixed-width login id, prize type byte and prize amount, in that
	/// stream order.
	/// </summary>
	public class SpecialSposorInfo
	{
		public long		hubUid;
		public char[]	loginId = new char[SIZE_DEFINE.MAX_STARID_LEN + 1];
		public byte		prizeType;
		public int		prizeAmount;
		
		public static SpecialSposorInfo readPacket(ref byte[] stream, ref int pos)
		{
			SpecialSposorInfo info = new SpecialSposorInfo();
			CONVERT_DATA.StreamToLong(ref stream, ref pos, ref info.hubUid);
			CONVERT_DATA.StreamToChar(ref stream, ref pos, ref info.loginId, SIZE_DEFINE.MAX_STARID_LEN + 1);
			CONVERT_DATA.StreamToByte(ref stream, ref pos, ref info.prizeType);
			CONVERT_DATA.StreamToInt(ref stream, ref pos, ref info.prizeAmount);
			return info;
		}
	}
	
	/// <summary>
	/// One ranking row; level and grade are ints here, unlike the byte-sized level and grade in
	/// WorldstarInfo.
	/// </summary>
	public class SponsorshipRankingInfo
	{
		public long hubUid;
		
		public char[] loginId = new char[SIZE_DEFINE.MAX_STARID_LEN + 1];
		public int rank;
		public int level;
		public int grade;
		public int accumulatedSponsordCount;
		public int weeklySponsoredCount; 
		
		
		public static SponsorshipRankingInfo readPacket(ref byte[] stream, ref int pos)
		{
			SponsorshipRankingInfo info = new SponsorshipRankingInfo();
			
			CONVERT_DATA.StreamToLong  (ref stream, ref pos, ref info.hubUid);
			CONVERT_DATA.StreamToChar  (ref stream, ref pos, ref info.loginId, SIZE_DEFINE.MAX_STARID_LEN + 1);
			CONVERT_DATA.StreamToInt   (ref stream, ref pos, ref info.rank);
			CONVERT_DATA.StreamToInt   (ref stream, ref pos, ref info.level);
			CONVERT_DATA.StreamToInt   (ref stream, ref pos, ref info.grade);
			CONVERT_DATA.StreamToInt   (ref stream, ref pos, ref info.accumulatedSponsordCount);
			CONVERT_DATA.StreamToInt   (ref stream, ref pos, ref info.weeklySponsoredCount);
			
			return info;
		}
	}
	
	
	/// <summary>
	/// Total sponsor count plus up to MAX_WORLDSTAR_COUNT world-star records keyed by hubUniqueId.
	/// </summary>
	public class SponsorshipInfo
	{
		/// <summary>
		/// Number of world-star slots readPacket reads on every call, filled or not.
		/// </summary>
		public const int MAX_WORLDSTAR_COUNT = 20;
		
		
		public int                           totalSponsors;
		/// <summary>
		/// A uid that appears twice in the stream keeps only its first record.
		/// </summary>
		public Dictionary<long, WorldstarInfo> worldStarInfos = new Dictionary<long, WorldstarInfo>();
		public SponsorshipInfo()
		{
		}
		
		public static SponsorshipInfo readPacket(ref byte[] stream, ref int pos)
		{
			SponsorshipInfo info = new SponsorshipInfo();
			CONVERT_DATA.StreamToInt(ref stream, ref pos, ref info.totalSponsors);
			
			// Read before the slots; it decides how many of them are kept.
			int worldstarCount = 0;
			CONVERT_DATA.StreamToInt(ref stream, ref pos, ref worldstarCount);
			
			// Every slot is read so pos ends after the whole block: with worldstarCount 5, slots 0
			// to 4 are kept and 5 to 19 are read and dropped. Counts above 20 keep at most 20, and
			// zero or negative counts keep none.
			for(int i = 0; i < MAX_WORLDSTAR_COUNT; ++i)
			{
				WorldstarInfo wInfo = WorldstarInfo.readPacket(ref stream, ref pos);
				
				if(i < worldstarCount)
				{
					// A repeated uid is skipped instead of passed to Add, which throws on an
					// existing key and would abort the whole answer through AnswerParser's catch.
					if(info.worldStarInfos.ContainsKey(wInfo.hubUniqueId))
						continue;
					
					info.worldStarInfos.Add(wInfo.hubUniqueId, wInfo);
				}
			}
			
			return info;
		}
	}
	
    public class sGAME_REQ_SPONSORSHIP_CURRENT_PERIOD : AsyncSocketClass
    {
		private ServerRequestWithoutDataTemplate requestTemplate;

        public sGAME_REQ_SPONSORSHIP_CURRENT_PERIOD(AsyncSocketErrorEventHandler handler)
        {
			requestTemplate = new ServerRequestWithoutDataTemplate(handler);
		}

        public void MakeByteStream(CClient client)
        {
			requestTemplate.requestTo(client, eSERVER_GAME_REQ.GAME_REQ_SPONSORSHIP_CURRENT_PERIOD);
		}
    }
	

    public class sGAME_ANS_SPONSORSHIP_CURRENT_PERIOD : AnswerParser
    {
        public eSponsorshipPeriod currentPeriod;
        public int worldRankId;

        public sGAME_ANS_SPONSORSHIP_CURRENT_PERIOD(AsyncSocketErrorEventHandler handler) : base(handler, eSERVER_GAME_ANS.GAME_ANS_SPONSORSHIP_CURRENT_PERIOD) { }

        protected override void readBody(ref byte[] stream, ref int pos)
        {
            // Read into a local int first because the stream reader fills an int, not the enum
            // field; the period comes before worldRankId.
            int stateValue = 0;
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref stateValue);
            // The cast is unchecked, so a value with no named member is still stored as is.
            currentPeriod = (eSponsorshipPeriod)stateValue;

            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref worldRankId);
        }
    }


    public class sGAME_REQ_SPONSORSHIP_WAITINGPERIOD_INFO : AsyncSocketClass
    {
		private ServerRequestWithoutDataTemplate requestTemplate;

        public sGAME_REQ_SPONSORSHIP_WAITINGPERIOD_INFO(AsyncSocketErrorEventHandler handler)
        {
			requestTemplate = new ServerRequestWithoutDataTemplate(handler);
		}

        public void MakeByteStream(CClient client)
        {
			requestTemplate.requestTo(client, eSERVER_GAME_REQ.GAME_REQ_SPONSORSHIP_WAITINGPERIOD_INFO);
		}
    }


	public class sGAME_ANS_SPONSORSHIP_WAITINGPERIOD_INFO : AnswerParser
	{
        /// <summary>
        /// Number of special sponsor slots readSpecialSponsors reads, regardless of the count sent.
        /// </summary>
        public const int MAX_SPECIAL_SPONSOR_COUNT = 3;


        public SponsorshipInfo     sponsorshipInfo;
		/// <summary>
		/// Holds the first kept special sponsor, or an empty record when the server reports none.
		/// </summary>
		public SpecialSposorInfo     specialSponsorInfo;
		public DBTIMESTAMP         whenSupportingStart = new DBTIMESTAMP();

		public sGAME_ANS_SPONSORSHIP_WAITINGPERIOD_INFO(AsyncSocketErrorEventHandler handler) : base(handler, eSERVER_GAME_ANS.GAME_ANS_SPONSORSHIP_WAITINGPERIOD_INFO) { }

		/// <summary>
		/// Stream order is the sponsorship block, then the special sponsor block, then the start
		/// timestamp; each step continues from where the previous one left pos.
		/// </summary>
		protected override void readBody(ref byte[] stream, ref int pos)
		{
			sponsorshipInfo = SponsorshipInfo.readPacket(ref stream, ref pos);
            readSpecialSponsors(ref stream, ref pos);

            whenSupportingStart.ParseByteStream(ref stream, ref pos);
		}

		/// <summary>
		/// Reads a uint count and then all three slots, storing only the first kept slot. With
		/// count 2, slots 0 and 1 go into the local list and slot 0 becomes specialSponsorInfo;
		/// slot 2 is read only to move pos.
		/// </summary>
		private void readSpecialSponsors(ref byte[] stream, ref int pos)
		{

			List<SpecialSposorInfo> list = new List<SpecialSposorInfo>();

			uint specialSponsorCount = 0;
			CONVERT_DATA.StreamToUInt(ref stream, ref pos, ref specialSponsorCount);

			// Set before the loop, so a count of zero leaves an empty record instead of one from
			// an earlier parse.
			specialSponsorInfo = new SpecialSposorInfo();

			for (int idx = 0; idx < MAX_SPECIAL_SPONSOR_COUNT; ++idx)
			{
				SpecialSposorInfo Info = SpecialSposorInfo.readPacket(ref stream, ref pos);
				// idx is compared with a uint, so both sides become long and a large count cannot
				// wrap negative; any count of 3 or more keeps all three.
				if (idx < specialSponsorCount)
				{
					list.Add(Info);

					if (list.Count == 1)
					{
						specialSponsorInfo = list [0];
					}
				}
			}

		}
	}

	public class sGAME_REQ_SPONSORSHIP_SELECTINGPERIOD_INFO : AsyncSocketClass 
	{
		private ServerRequestWithoutDataTemplate requestTemplate;
		
		public sGAME_REQ_SPONSORSHIP_SELECTINGPERIOD_INFO(AsyncSocketErrorEventHandler handler)
		{
			requestTemplate = new ServerRequestWithoutDataTemplate(handler);
		}
		
		public void MakeByteStream(CClient client)
		{
			requestTemplate.requestTo(client, eSERVER_GAME_REQ.GAME_REQ_SPONSORSHIP_SELECTINGPERIOD_INFO);
		}
	}

	public class sGAME_ANS_SPONSORSHIP_SELECTINGPERIOD_INFO : AnswerParser
	{
		/// <summary>
		/// Shared sponsorship block, read first, ahead of the price and count fields.
		/// </summary>
		public SponsorshipInfo currentSponsorchipInfo;
        
        public byte           supportingPriceType;
        public int            supportingPriceValue;

        public uint            supportableCount;

        public int			  minimumWinningRank;
        public DBTIMESTAMP    whenSelectingPeriodFinish = new DBTIMESTAMP();

        public byte specialSponsorRewardType;
        public int specialSponsorRewardValue; 

		public sGAME_ANS_SPONSORSHIP_SELECTINGPERIOD_INFO(AsyncSocketErrorEventHandler handler) 
			: base(handler, eSERVER_GAME_ANS.GAME_ANS_SPONSORSHIP_SELECTINGPERIOD_INFO) {}
		
		/// <summary>
		/// After the block come the price type byte, price value, supportable count as a uint,
		/// minimum winning rank, the finish timestamp, then the special sponsor reward type and
		/// value.
		/// </summary>
		protected override void readBody(ref byte[] stream, ref int pos)
		{
			currentSponsorchipInfo = SponsorshipInfo.readPacket(ref stream, ref pos);
			
			CONVERT_DATA.StreamToByte(ref stream, ref pos, ref supportingPriceType);
			CONVERT_DATA.StreamToInt(ref stream, ref pos, ref supportingPriceValue);
			CONVERT_DATA.StreamToUInt(ref stream, ref pos, ref supportableCount);
			CONVERT_DATA.StreamToInt(ref stream, ref pos, ref minimumWinningRank);
            whenSelectingPeriodFinish.ParseByteStream(ref stream, ref pos);

            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref specialSponsorRewardType);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref specialSponsorRewardValue);
		}
	}

	public class sGAME_REQ_SPONSORSHIP_OBSERVATIONPERIOD_INFO : AsyncSocketClass
	{
		private ServerRequestWithoutDataTemplate requestTemplate;
		
		public sGAME_REQ_SPONSORSHIP_OBSERVATIONPERIOD_INFO(AsyncSocketErrorEventHandler handler)
		{
			requestTemplate = new ServerRequestWithoutDataTemplate(handler);
		}
		
		public void MakeByteStream(CClient client)
		{
			requestTemplate.requestTo(client, eSERVER_GAME_REQ.GAME_REQ_SPONSORSHIP_OBSERVATIONPERIOD_INFO);
		}
	}
	
	public class sGAME_ANS_SPONSORSHIP_OBSERVATIONPERIOD_INFO : AnswerParser 
	{
		
		public SponsorshipInfo currentSponsorchipInfo;
		public int             remainingRounds;
		
		public sGAME_ANS_SPONSORSHIP_OBSERVATIONPERIOD_INFO(AsyncSocketErrorEventHandler handler) 
			: base(handler, eSERVER_GAME_ANS.GAME_ANS_SPONSORSHIP_OBSERVATIONPERIOD_INFO) {	}
		
		/// <summary>
		/// Only the shared block and the remaining round count follow the header.
		/// </summary>
		protected override void readBody(ref byte[] stream, ref int pos)
		{
			currentSponsorchipInfo = SponsorshipInfo.readPacket(ref stream, ref pos);
			CONVERT_DATA.StreamToInt(ref stream, ref pos, ref remainingRounds);
		}
	}

	/// <summary>
	/// Unlike the other requests here it fills its own buffer: the template's writers cover only
	/// ushort and int, and this body is two longs and a bool.
	/// </summary>
	public class sGAME_REQ_SPONSORSHIP_SELECT_SPONSEE : AsyncSocketClass
	{
		public long sponsorHubUid;
		public long sponseeHubUid;
		public bool useFreeCoupon;
		
		public sGAME_REQ_SPONSORSHIP_SELECT_SPONSEE(AsyncSocketErrorEventHandler handler)
		{
			base.OnError += handler;
		}

		public void MakeByteStream(CClient client)
		{
			// A new buffer on each call, so pos starts at zero and every send has the same body
			// layout.
			byte[] stream = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
			int pos = 0;

			Array.Clear(stream, 0, SIZE_DEFINE.MAX_PACKET_SIZE);

			try
			{
				CONVERT_DATA.LongToStream(ref stream, ref pos, this.sponsorHubUid);
				CONVERT_DATA.LongToStream(ref stream, ref pos, this.sponseeHubUid);
				// Order is sponsor uid, sponsee uid, coupon flag; pos after the bool is the body
				// size passed to Send.
				CONVERT_DATA.BoolToStream(ref stream, ref pos, this.useFreeCoupon);
				
				// A false Send result is turned into an exception so it reaches the same catch and
				// error event as a write failure.
				if (client.Send((int)eSERVER_TYPE.SERVER_GAME, pos, (int) eSERVER_GAME_REQ.GAME_REQ_SPONSORSHIP_SELECT_SPONSEE, stream) == false)
				{
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				}
			}
			catch (Exception e)
			{
				// The error is tagged with the request id, not an answer id.
				AsyncSocketErrorEventArgs eventArgs = new AsyncSocketErrorEventArgs((int) eSERVER_GAME_REQ.GAME_REQ_SPONSORSHIP_SELECT_SPONSEE, e.ToString(), e);
				ErrorOccured(eventArgs);
			}
		}
	}
	
	public class sGAME_ANS_SPONSORSHIP_SELECT_SPONSEE : AnswerParser
	{
		public long sponseeHubUid;
		public byte remainMoneyType;
		public int remainMoney;
		
		public sGAME_ANS_SPONSORSHIP_SELECT_SPONSEE(AsyncSocketErrorEventHandler handler) : base(handler, eSERVER_GAME_ANS.GAME_ANS_SPONSORSHIP_SELECT_SPONSEE) {}
		
		/// <summary>
		/// Reads the sponsee uid, then remainMoneyType and remainMoney, in that order.
		/// </summary>
		protected override void readBody(ref byte[] stream, ref int pos)
		{
			CONVERT_DATA.StreamToLong(ref stream, ref pos, ref sponseeHubUid);

			CONVERT_DATA.StreamToByte(ref stream, ref pos, ref remainMoneyType);
			CONVERT_DATA.StreamToInt(ref stream, ref pos, ref remainMoney);
		}
	}
	
	public class sGAME_REQ_SPONSORSHIP_REWARDINFO : AsyncSocketClass
	{
		private ServerRequestWithoutDataTemplate requestTemplate;
		
		public sGAME_REQ_SPONSORSHIP_REWARDINFO(AsyncSocketErrorEventHandler handler)
		{
			requestTemplate = new ServerRequestWithoutDataTemplate(handler);
		}
		
		public void MakeByteStream(CClient client)
		{
			requestTemplate.requestTo(client, eSERVER_GAME_REQ.GAME_REQ_SPONSORSHIP_REWARDINFO);
		}
	}

	public class sGAME_ANS_SPONSORSHIP_REWARDINFO : AnswerParser
	{
		
		public bool thereIsLastReward;
		public byte sponLeagueRank;
		public int totalSponsorCount;
		
		public byte rewardMoneyType;
		public int rewardMoneyAmount;
		public char[] sponseeLoginId = new char[SIZE_DEFINE.MAX_STARID_LEN + 1];
		public sGAME_ANS_SPONSORSHIP_REWARDINFO(AsyncSocketErrorEventHandler handler) : base(handler, eSERVER_GAME_ANS.GAME_ANS_SPONSORSHIP_REWARDINFO) { }
		
		/// <summary>
		/// Stream order differs from declaration order: the flag, then the sponsee login id, then
		/// rank, total count, money type and amount.
		/// </summary>
		protected override void readBody(ref byte[] stream, ref int pos)
		{
			// The login buffer is zeroed first, so a reused parser starts from an empty name.
			Array.Clear(sponseeLoginId, 0, SIZE_DEFINE.MAX_STARID_LEN + 1);
			CONVERT_DATA.StreamToBool(ref stream, ref pos, ref thereIsLastReward);
			CONVERT_DATA.StreamToChar(ref stream, ref pos, ref sponseeLoginId, SIZE_DEFINE.MAX_STARID_LEN + 1);
			CONVERT_DATA.StreamToByte(ref stream, ref pos, ref sponLeagueRank);
			CONVERT_DATA.StreamToInt(ref stream, ref pos, ref totalSponsorCount);
			CONVERT_DATA.StreamToByte(ref stream, ref pos, ref rewardMoneyType);
			CONVERT_DATA.StreamToInt(ref stream, ref pos, ref rewardMoneyAmount);
		}
	}

	
	public class sGAME_REQ_SPONSORSHIP_SPECIALSPONSOR_REWARDINFO  : AsyncSocketClass
	{
		private ServerRequestWithoutDataTemplate requestTemplate;
		
		public sGAME_REQ_SPONSORSHIP_SPECIALSPONSOR_REWARDINFO (AsyncSocketErrorEventHandler handler)
		{
			requestTemplate = new ServerRequestWithoutDataTemplate(handler);
		}
		
		public void MakeByteStream(CClient client)
		{
			requestTemplate.requestTo(client, eSERVER_GAME_REQ.GAME_REQ_SPONSORSHIP_SPECIALSPONSOR_REWARDINFO);
		}
	}

	public class sGAME_ANS_SPONSORSHIP_SPECIALSPONSOR_REWARDINFO  : AnswerParser
	{
		
		public bool haveGotRewareded;  // 이미 받았으면 true
		
		public int worldRankId;
		
		public byte rewardMoneyType;
		public int rewardMoneyAmount;
		
		public sGAME_ANS_SPONSORSHIP_SPECIALSPONSOR_REWARDINFO (AsyncSocketErrorEventHandler handler) 
			: base(handler, eSERVER_GAME_ANS.GAME_ANS_SPONSORSHIP_SPECIALSPONSOR_REWARDINFO) {	}
		
		/// <summary>
		/// Reads the flag, world rank id, money type and amount in that order; this answer has no
		/// slot blocks.
		/// </summary>
		protected override void readBody(ref byte[] stream, ref int pos)
		{
			CONVERT_DATA.StreamToBool(ref stream, ref pos, ref haveGotRewareded);
			CONVERT_DATA.StreamToInt(ref stream, ref pos, ref worldRankId);
			CONVERT_DATA.StreamToByte(ref stream, ref pos, ref rewardMoneyType);
			CONVERT_DATA.StreamToInt(ref stream, ref pos, ref rewardMoneyAmount);
		}
	}
	
	public class sGAME_REQ_SPONSORSHIP_RANKING_LIST : AsyncSocketClass 
	{
		private ServerRequestWithoutDataTemplate requestTemplate;
		
		public sGAME_REQ_SPONSORSHIP_RANKING_LIST(AsyncSocketErrorEventHandler handler)
		{
			requestTemplate = new ServerRequestWithoutDataTemplate(handler);
		}
		
		public void MakeByteStream(CClient client)
		{
			requestTemplate.requestTo(client, eSERVER_GAME_REQ.GAME_REQ_SPONSORSHIP_RANKING_LIST);
		}
	}

	
	public class sGAME_ANS_SPONSORSHIP_RANKING_LIST : AnswerParser 
	{
		/// <summary>
		/// Number of ranking slots read on every parse, whatever count the server sends.
		/// </summary>
		public const int MAX_RANKING = 20;
		public List<SponsorshipRankingInfo> sponsorshipRanks = new List<SponsorshipRankingInfo>();
		public DBTIMESTAMP whenNextRefresh = new DBTIMESTAMP ();
		public sGAME_ANS_SPONSORSHIP_RANKING_LIST(AsyncSocketErrorEventHandler handler) : base(handler, eSERVER_GAME_ANS.GAME_ANS_SPONSORSHIP_RANKING_LIST) {}
		
		protected override void readBody(ref byte[] stream, ref int pos)
		{
			// Cleared first so a reused parser holds only this answer's rows.
			sponsorshipRanks.Clear();
			uint sponsorshipRankingCount = 0;
			
			CONVERT_DATA.StreamToUInt(ref stream, ref pos, ref sponsorshipRankingCount);
			// With a count of 7, rows 0 to 6 are kept and 7 to 19 are read only to advance pos;
			// because idx is compared with a uint, counts of 20 or more keep all twenty.
			for (int idx = 0; idx < MAX_RANKING; ++idx)
			{
				SponsorshipRankingInfo Info = SponsorshipRankingInfo.readPacket(ref stream, ref pos);
				if (idx < sponsorshipRankingCount)
				{
					sponsorshipRanks.Add(Info);
				}
			}

			// The refresh timestamp follows the whole twenty-row block, so it is read from the
			// right position only because every slot was read.
			whenNextRefresh.ParseByteStream(ref stream, ref pos);
		}
	}
}
