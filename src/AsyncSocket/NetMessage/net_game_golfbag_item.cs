// client -> server -> client
using Interface;
using System;

namespace NetMessage
{
	// 제조병따의 USEITEM 획득 공지
	// server -> client
	public class sGAME_NOT_USE_GAIN : AsyncSocketClass, I_PARSE_STREAM
	{
		public byte type;
		public USEITEM useInfo;
		/// <summary>
		/// The USEITEM is created here so that ParseByteStream can fill it in place after the type
		/// byte.
		/// </summary>
		public sGAME_NOT_USE_GAIN(AsyncSocketErrorEventHandler handler)
		{
			this.useInfo = new USEITEM ();
			this.OnError += handler;
		}
		/// <summary>
		/// Reads the one-byte type, then useInfo continues from the same pos. Any exception goes to
		/// ErrorOccured with this notice's own fixed code.
		/// </summary>
		public void ParseByteStream(ref byte[] stream) 
		{
			int pos = 0;
			try
			{
				CONVERT_DATA.StreamToByte (ref stream, ref pos, ref this.type);
				this.useInfo.ParseByteStream (ref stream, ref pos);
			}
			catch (Exception exception)
			{
				AsyncSocketErrorEventArgs e = new AsyncSocketErrorEventArgs(23104, exception.ToString (), exception);
				this.ErrorOccured (e);
			}
		}
	}
	
	// 제조병따의 GOLFBAGITEM 획득 공지
	// server -> client
	public class sGAME_NOT_GOLFBAG_GAIN : AsyncSocketClass
	{
		public byte type;
		public GOLFBAGITEM golfbagItem;
		public sGAME_NOT_GOLFBAG_GAIN(AsyncSocketErrorEventHandler handler)
		{
			// golfbagItem is allocated once per instance and refilled by each parse.
			this.golfbagItem = new GOLFBAGITEM ();
			this.OnError += handler;
		}
		/// <summary>
		/// Same shape as the use-item notice: a type byte, then the GOLFBAGITEM reads its fields
		/// from where the type ended.
		/// </summary>
		public void ParseByteStream(ref byte[] stream) 
		{
			int pos = 0;
			try
			{
				CONVERT_DATA.StreamToByte (ref stream, ref pos, ref this.type);
				this.golfbagItem.ParseByteStream (ref stream, ref pos);
			}
			catch (Exception exception)
			{
				AsyncSocketErrorEventArgs e = new AsyncSocketErrorEventArgs(23109, exception.ToString (), exception);
				this.ErrorOccured (e);
			}
		}
	}
}
