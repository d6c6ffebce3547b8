/*
 * Reads a server notice of a gained CORVERITEM. ParseByteStream takes a one-byte type, then the
 * item created in the constructor reads itself from the following position. Any exception is
 * routed to ErrorOccured with a fixed code.
 */
using Interface;
using System;

namespace NetMessage
{
	// 제조병따의 CORVERITEM 획득 공지
	// server -> client
	public class sGAME_NOT_CORVER_GAIN : AsyncSocketClass
	{
		public byte type;
		public CORVERITEM corverItem;
		public sGAME_NOT_CORVER_GAIN(AsyncSocketErrorEventHandler handler)
		{
			this.corverItem = new CORVERITEM ();
			this.OnError += handler;
		}
		public void ParseByteStream(ref byte[] stream) 
		{
			int pos = 0;
			try
			{
				CONVERT_DATA.StreamToByte (ref stream, ref pos, ref this.type);
				this.corverItem.ParseByteStream (ref stream, ref pos);
			}
			catch (Exception exception)
			{
				AsyncSocketErrorEventArgs e = new AsyncSocketErrorEventArgs(23235, exception.ToString (), exception);
				this.ErrorOccured (e);
			}
		}
	}
}
