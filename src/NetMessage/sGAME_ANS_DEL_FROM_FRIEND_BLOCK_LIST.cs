/*
 * Decodes the reply to removing a user from the friend block list: ack, err, then the 64-bit
 * friendUid, read in that order.
 */
using System;
using Interface;

namespace NetMessage
{
	public class sGAME_ANS_DEL_FROM_FRIEND_BLOCK_LIST : AsyncSocketClass
	{
		public byte ack;
		public ushort err;
		public long friendUid;

		public sGAME_ANS_DEL_FROM_FRIEND_BLOCK_LIST(AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
		}

		public void ParseByteStream(ref byte[] stream)
		{
			int pos = 0;

			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref pos, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref err);
				// If this read throws, ack and err already hold the new reply while friendUid
				// keeps its earlier value.
				CONVERT_DATA.StreamToLong(ref stream, ref pos, ref friendUid);
			}
			catch (Exception e)
			{
				AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_DEL_FROM_FRIEND_BLOCK_LIST, e.ToString(), e);
				ErrorOccured(args);
			}
		}
	}
}
