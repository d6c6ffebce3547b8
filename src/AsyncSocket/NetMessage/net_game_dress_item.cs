/*
 * Reads a server notice of a gained fashion item. ParseByteStream takes a one-byte type, then the
 * FASHIONITEM made in the constructor reads itself from the same position. Any failure goes to
 * ErrorOccured with a fixed code.
 */
using Interface;
using System;

namespace NetMessage
{
	// 제조병따의 FASHIONITEM 획득 공지
	// server -> client
	public class sGAME_NOT_FASHION_GAIN : AsyncSocketClass, I_PARSE_STREAM
	{
		public byte type;
		public FASHIONITEM fashionInfo;
		public sGAME_NOT_FASHION_GAIN(AsyncSocketErrorEventHandler handler)
		{
			this.fashionInfo = new FASHIONITEM ();
			this.OnError += handler;
		}
		public void ParseByteStream(ref byte[] stream) 
		{
			int pos = 0;
			try
			{
				CONVERT_DATA.StreamToByte (ref stream, ref pos, ref this.type);
				this.fashionInfo.ParseByteStream (ref stream, ref pos);
			}
			catch (Exception exception)
			{
				AsyncSocketErrorEventArgs e = new AsyncSocketErrorEventArgs(23098, exception.ToString (), exception);
				this.ErrorOccured (e);
			}
		}
	}
}
