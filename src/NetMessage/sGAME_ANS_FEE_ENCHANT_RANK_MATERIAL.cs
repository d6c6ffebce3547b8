/*
 * Decodes the reply to a fee query for rank material enchanting: ack, err, then an int fee.
 */
using System;
using Interface;

namespace NetMessage
{
	public class sGAME_ANS_FEE_ENCHANT_RANK_MATERIAL : AsyncSocketClass
	{
		public byte ack;
		public ushort err;
		public int fee;

		public sGAME_ANS_FEE_ENCHANT_RANK_MATERIAL(AsyncSocketErrorEventHandler handler)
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
				// The int fee follows err directly. If the server layout gained a field before it,
				// this read would pick up the wrong bytes.
				CONVERT_DATA.StreamToInt(ref stream, ref pos, ref fee);
			}
			catch (Exception e)
			{
				AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_FEE_ENCHANT_RANK_MATERIAL, e.ToString(), e);
				ErrorOccured(args);
			}
		}
	}
}
