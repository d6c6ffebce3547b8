/*
 * Decodes the tour info answer: header, tour id, week, selected course and grade, then exactly 4
 * TOURNEY_ROUND entries and 49 TOURNEY_CHAR entries, and finally a recvReward byte. The
 * constructor prebuilds both arrays. The parser then fills each element in place through its own
 * ParseByteStream, all sharing one running offset.
 */
using System;

using Interface;

namespace NetMessage
{
	// sGAME_ANS_TOUR_INFO
	public class sGAME_ANS_TOUR_INFO : AsyncSocketClass
	{
		public Byte ack;
		public UInt16 err;
		public Int32 tourId;
		public Int32 tourWeek;
		public Int32 courseSelectId;
		public Byte tourGrade;
		public TOURNEY_ROUND[] myTourneyInfo;
		public TOURNEY_CHAR[] tourneyInfo;
		public Byte recvReward;

		public sGAME_ANS_TOUR_INFO(AsyncSocketErrorEventHandler handler)
		{
			// Sizes 4 and 49 here must match the loop bounds in ParseByteStream. A larger loop
			// bound would throw IndexOutOfRangeException, which the catch reports as a parse error
			// with code 22347.
			myTourneyInfo = new TOURNEY_ROUND[4];
			for(int i=0; i<4; i++)
			{
				myTourneyInfo[i] = new TOURNEY_ROUND();
			}
			tourneyInfo = new TOURNEY_CHAR[49];
			for(int i = 0; i < 49; i++)
			{
				tourneyInfo[i] = new TOURNEY_CHAR();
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
				CONVERT_DATA.StreamToInt(ref stream, ref start, ref tourWeek);
				CONVERT_DATA.StreamToInt(ref stream, ref start, ref courseSelectId);
				CONVERT_DATA.StreamToByte(ref stream, ref start, ref tourGrade);
				for(int i=0; i<4; i++)
				{
					myTourneyInfo[i].ParseByteStream(ref stream, ref start);
				}
				for(int i=0; i<49; i++)
				{
					tourneyInfo[i].ParseByteStream(ref stream, ref start);
				}
				// recvReward follows all 53 nested entries (4 + 49), so any size change in those
				// records shifts where this byte is read.
				CONVERT_DATA.StreamToByte(ref stream, ref start, ref recvReward);
			}
			
			catch (Exception ex)
			{
				AsyncSocketErrorEventArgs ese = new AsyncSocketErrorEventArgs(22347, ex.ToString(), ex);
				ErrorOccured(ese);
			}
		}
	}
}
