/*
 * Reads a server notice of a gained club item. ParseByteStream takes a one-byte type, then the
 * CLUBITEM made in the constructor continues from the same position. Any exception is reported
 * through ErrorOccured with a fixed code.
 */
using Interface;
using System;

namespace NetMessage
{
	// 제조병따의 CLUBITEM 획득 공지
	// server -> client
	public class sGAME_NOT_CLUB_GAIN : AsyncSocketClass, I_PARSE_STREAM
	{
		public byte type;
		public CLUBITEM clubInfo;
		public sGAME_NOT_CLUB_GAIN(AsyncSocketErrorEventHandler handler)
		{
			this.clubInfo = new CLUBITEM ();
			this.OnError += handler;
		}
		public void ParseByteStream(ref byte[] stream) 
		{
			int pos = 0;
			try
			{
				CONVERT_DATA.StreamToByte (ref stream, ref pos, ref this.type);
				this.clubInfo.ParseByteStream (ref stream, ref pos);
			}
			catch (Exception exception)
			{
				AsyncSocketErrorEventArgs e = new AsyncSocketErrorEventArgs(23101, exception.ToString (), exception);
				this.ErrorOccured (e);
			}
		}
	}
}
