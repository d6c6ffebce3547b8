/*
 * Decodes the tournament result notification, which has no ack or err. Four ints and two bytes of
 * tour and rank data are read in a fixed interleaved order, followed by four TOURNEY_ROUND_RANK
 * records parsed from the same position.
 */
using System;
using Interface;

namespace NetMessage
{
	public class sGAME_NOT_TOUR_TOURNEY_RESULT : AsyncSocketClass
	{
		public int tourId;
		public int tourWeek;
		public byte tourGrade;
		public int tourneyRank;
		public byte gradeChange;
		public int rewardId;
		/// <summary>
		/// Always four entries, created in the constructor so each one can parse into itself during
		/// ParseByteStream.
		/// </summary>
		public TOURNEY_ROUND_RANK[] roundRankInfo;

		public sGAME_NOT_TOUR_TOURNEY_RESULT(AsyncSocketErrorEventHandler handler)
		{
			roundRankInfo = new TOURNEY_ROUND_RANK[4];
			for (int i = 0; i < 4; i++)
			{
				roundRankInfo[i] = new TOURNEY_ROUND_RANK();
			}

			this.OnError += handler;
		}

		public void ParseByteStream(ref byte[] stream)
		{
			int pos = 0;

			try
			{
				// The mix of int and byte widths means any reordering here shifts every later
				// field, including all four round records.
				CONVERT_DATA.StreamToInt(ref stream, ref pos, ref tourId);
				CONVERT_DATA.StreamToInt(ref stream, ref pos, ref tourWeek);
				CONVERT_DATA.StreamToByte(ref stream, ref pos, ref tourGrade);
				CONVERT_DATA.StreamToInt(ref stream, ref pos, ref tourneyRank);
				CONVERT_DATA.StreamToByte(ref stream, ref pos, ref gradeChange);
				CONVERT_DATA.StreamToInt(ref stream, ref pos, ref rewardId);
				for (int i = 0; i < 4; i++)
				{
					roundRankInfo[i].ParseByteStream(ref stream, ref pos);
				}
			}
			catch (Exception e)
			{
				AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_NOT.GAME_NOT_TOUR_TOURNEY_RESULT, e.ToString(), e);
				ErrorOccured(args);
			}
		}
	}
}
