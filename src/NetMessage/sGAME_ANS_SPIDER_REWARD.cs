/*
 * Decodes the spider reward reply: ack, err, a fixed-length eventCode byte block, then a byte
 * recvType.
 */
using System;
using Interface;

namespace NetMessage
{
	public class sGAME_ANS_SPIDER_REWARD : AsyncSocketClass
	{
		public byte ack;
		public ushort err;
		public byte[] eventCode;
		public byte recvType;

		public sGAME_ANS_SPIDER_REWARD(AsyncSocketErrorEventHandler handler)
		{
			// Sized to MAX_SPIDER_CODE_SIZE so the block read in ParseByteStream fills it in
			// place. The read is passed that same length, and recvType is read right after it.
			eventCode = new byte[SIZE_DEFINE.MAX_SPIDER_CODE_SIZE];
			this.OnError += handler;
		}

		public void ParseByteStream(ref byte[] stream)
		{
			int pos = 0;

			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref pos, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref err);
				CONVERT_DATA.StreamToMultiByte(ref stream, ref pos, ref eventCode, SIZE_DEFINE.MAX_SPIDER_CODE_SIZE);
				CONVERT_DATA.StreamToByte(ref stream, ref pos, ref recvType);
			}
			catch (Exception e)
			{
				AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_SPIDER_REWARD, e.ToString(), e);
				ErrorOccured(args);
			}
		}
	}
}
