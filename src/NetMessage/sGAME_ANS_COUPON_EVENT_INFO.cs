/*
 * Decodes the reply to a coupon event info request. After ack and err, the nested
 * COUPON_EVENT_INFO parses itself from the same advancing position.
 */
using System;
using Interface;

namespace NetMessage
{
	public class sGAME_ANS_COUPON_EVENT_INFO : AsyncSocketClass
	{
		public byte ack;
		public ushort err;
		public COUPON_EVENT_INFO couponEventInfo;

		public sGAME_ANS_COUPON_EVENT_INFO(AsyncSocketErrorEventHandler handler)
		{
			// Allocated once so ParseByteStream can fill it in place; a null member would fail at
			// the nested call and surface only as a parse error.
			couponEventInfo = new COUPON_EVENT_INFO();
			this.OnError += handler;
		}

		public void ParseByteStream(ref byte[] stream)
		{
			int pos = 0;

			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref pos, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref err);
				couponEventInfo.ParseByteStream(ref stream, ref pos);
			}
			catch (Exception e)
			{
				AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_COUPON_EVENT_INFO, e.ToString(), e);
				ErrorOccured(args);
			}
		}
	}
}
