/*
 * Decodes a header-only answer: just ack and err, read from offset 0. Any read failure is wrapped
 * with code 22333 and passed to ErrorOccured.
 */
using System;

using Interface;

namespace NetMessage
{
	// sGAME_ANS_THIRDPARTY_INFO
	public class sGAME_ANS_THIRDPARTY_INFO : AsyncSocketClass
	{
		public Byte ack;
		public UInt16 err;

		public sGAME_ANS_THIRDPARTY_INFO(AsyncSocketErrorEventHandler handler)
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
			}
			catch (Exception ex)
			{
				AsyncSocketErrorEventArgs ese = new AsyncSocketErrorEventArgs(22333, ex.ToString(), ex);
				ErrorOccured(ese);
			}
		}
	}
}
