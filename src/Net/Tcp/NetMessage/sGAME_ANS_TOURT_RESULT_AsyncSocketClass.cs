/*
 * Decodes the tour result answer. After ack and err come five Int32 values (tourId, rank,
 * tourPoint, tourPlayer, rewardId), read in declaration order from one running offset. Errors go
 * to the constructor's handler with code 22350.
 */
using System;

using Interface;

namespace NetMessage
{
	// sGAME_ANS_TOUR_RESULT
	public class sGAME_ANS_TOUR_RESULT : AsyncSocketClass
	{
		public Byte 		ack;
		public UInt16 		err;
		public Int32		tourId;
		public Int32		rank;
		public Int32		tourPoint;
		public Int32		tourPlayer;
		public Int32		rewardId;

		public sGAME_ANS_TOUR_RESULT(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		
		public void ParseByteStream(ref Byte[] stream)
		{
			Int32 start = 0;
			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref start, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref start, ref err);
				// Keep these five reads in order: all share one type, so swapping two would
				// silently exchange their values with no error raised.
				CONVERT_DATA.StreamToInt(ref stream, ref start, ref tourId);
				CONVERT_DATA.StreamToInt(ref stream, ref start, ref rank);
				CONVERT_DATA.StreamToInt(ref stream, ref start, ref tourPoint);
				CONVERT_DATA.StreamToInt(ref stream, ref start, ref tourPlayer);
				CONVERT_DATA.StreamToInt(ref stream, ref start, ref rewardId);
			}
			
			catch (Exception ex)
			{
				AsyncSocketErrorEventArgs ese = new AsyncSocketErrorEventArgs(22350, ex.ToString(), ex);
				ErrorOccured(ese);
			}
		}
	}
} // namespace
