/*
 * Decodes the monthly tour ranking answer: header, tour id, the player's own rank and points, a
 * total player count, then a fixed 50 TOUR_RANK_INFO entries. Those entries are parsed in place
 * into the array the constructor builds.
 */
using System;

using Interface;

namespace NetMessage
{
	// sGAME_ANS_TOUR_MONTH_RANKING
	public class sGAME_ANS_TOUR_MONTH_RANKING : AsyncSocketClass
	{
		public Byte ack;
		public UInt16 err;
		public Int32 tourId;
		public Int32 myRank;
		public Int32 myTourPoint;
		public Int32 totalPlayerCount;
		public TOUR_RANK_INFO[] tourRankInfo;

		public sGAME_ANS_TOUR_MONTH_RANKING(AsyncSocketErrorEventHandler handler)
		{
			// Always 50 slots, independent of totalPlayerCount; the parser reads all 50 no matter
			// how many players are reported.
			tourRankInfo = new TOUR_RANK_INFO[50];
			for(int i=0; i<50; i++)
			{
				tourRankInfo[i] = new TOUR_RANK_INFO();
			}

			OnError += handler;
		}
		
		public void ParseByteStream(ref Byte[] stream)
		{
			Int32 start = 0;
			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref start, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref start, ref err);
				CONVERT_DATA.StreamToInt(ref stream, ref start, ref tourId);
				CONVERT_DATA.StreamToInt(ref stream, ref start, ref myRank);
				CONVERT_DATA.StreamToInt(ref stream, ref start, ref myTourPoint);
				CONVERT_DATA.StreamToInt(ref stream, ref start, ref totalPlayerCount);
				for(int i=0; i<50; i++)
				{
					tourRankInfo[i].ParseByteStream(ref stream, ref start);
				}
			}
			
			catch (Exception ex)
			{
				AsyncSocketErrorEventArgs ese = new AsyncSocketErrorEventArgs(22348, ex.ToString(), ex);
				ErrorOccured(ese);
			}
		}
	}
} // namespace
