/*
 * Decodes the tourney result answer: header, tour id and week, grade, tourney rank, a grade change
 * byte, reward id, then 4 TOURNEY_ROUND_RANK entries filled in place. Byte and Int32 fields
 * alternate, so each read must use the matching CONVERT_DATA method.
 */
using System;

using Interface;

namespace NetMessage
{
	// sGAME_ANS_TOUR_TOURNEY_RESULT
	public class sGAME_ANS_TOUR_TOURNEY_RESULT : AsyncSocketClass
	{
		public Byte 	ack;
		public UInt16 	err;
		public Int32	tourId;
		public Int32	tourWeek;
		public Byte 	tourGrade;
		public Int32	tourneyRank;
		public Byte		gradeChange;
		/// <summary>
		/// Declared as int, which is Int32, and read with StreamToInt like the other 32-bit fields.
		/// </summary>
		public int	rewardId;
		public TOURNEY_ROUND_RANK[] roundRankInfo; 

		public sGAME_ANS_TOUR_TOURNEY_RESULT(AsyncSocketErrorEventHandler handler)
		{
			// Four entries are prebuilt so the parse loop can call ParseByteStream on each without
			// creating or null-checking them.
			roundRankInfo = new TOURNEY_ROUND_RANK[4];
			for(int i=0; i<4; i++)
			{
				roundRankInfo[i] = new TOURNEY_ROUND_RANK();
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
				CONVERT_DATA.StreamToByte(ref stream, ref start, ref tourGrade);
				CONVERT_DATA.StreamToInt(ref stream, ref start, ref tourneyRank);
				CONVERT_DATA.StreamToByte(ref stream, ref start, ref gradeChange);
				CONVERT_DATA.StreamToInt(ref stream, ref start, ref rewardId);
				for(int i=0; i<4; i++)
				{
					roundRankInfo[i].ParseByteStream(ref stream, ref start);
				}
			}
			
			catch (Exception ex)
			{
				AsyncSocketErrorEventArgs ese = new AsyncSocketErrorEventArgs(22349, ex.ToString(), ex);
				ErrorOccured(ese);
			}
		}
	}
} // namespace
