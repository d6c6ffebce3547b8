/*
 * Decodes the trophy info answer: ack and err, followed by exactly 50 TROPHY_INFO records, each
 * parsed in place into the array the constructor allocates.
 */
using System;

using Interface;

namespace NetMessage
{
	// sGAME_ANS_TROPHY_INFO
	public class sGAME_ANS_TROPHY_INFO : AsyncSocketClass
	{
		public Byte ack;
		public UInt16 err;
		public TROPHY_INFO[] trophyInfo;

		public sGAME_ANS_TROPHY_INFO(AsyncSocketErrorEventHandler handler)
		{
			trophyInfo = new TROPHY_INFO[50];
			for(int i=0; i<50; i++)
			{
				trophyInfo[i] = new TROPHY_INFO();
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
				// No count is read from the stream, so the number of records is fixed at 50 both
				// here and in the constructor.
				for(int i=0; i<50; i++)
				{
					trophyInfo[i].ParseByteStream(ref stream, ref start);
				}
				
			}
			
			catch (Exception ex)
			{
				AsyncSocketErrorEventArgs ese = new AsyncSocketErrorEventArgs(22351, ex.ToString(), ex);
				ErrorOccured(ese);
			}
		}
	}
} // namespace
