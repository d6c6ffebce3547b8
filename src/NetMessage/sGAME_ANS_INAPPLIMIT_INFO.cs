/*
 * Decodes the in-app purchase limit info reply: ack, err, then two single-byte values read one
 * after another.
 */
using System;
using Interface;

namespace NetMessage
{
	public class sGAME_ANS_INAPPLIMIT_INFO : AsyncSocketClass
	{
		public byte ack;
		public ushort err;
		public byte isInappFirstBuyYes;
		public byte inappLastMonthBuy;

		public sGAME_ANS_INAPPLIMIT_INFO(AsyncSocketErrorEventHandler handler)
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
				// Kept as a raw byte rather than bool, so any value from 0 to 255 is stored
				// unchanged. Swapping these two reads would swap the fields.
				CONVERT_DATA.StreamToByte(ref stream, ref pos, ref isInappFirstBuyYes);
				CONVERT_DATA.StreamToByte(ref stream, ref pos, ref inappLastMonthBuy);
			}
			catch (Exception e)
			{
				AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_INAPPLIMIT_INFO, e.ToString(), e);
				ErrorOccured(args);
			}
		}
	}
}
