/*
 * Decodes the game server's reply holding a coupon count. ParseByteStream reads ack, err and an
 * int count in that order starting at position zero, so the stream must begin at ack. A read
 * failure is reported through ErrorOccured, not thrown.
 */
using System;
using Interface;

namespace NetMessage
{
	public class sGAME_ANS_CORVER_COUPON_CNT : AsyncSocketClass
	{
		public byte ack;
		public ushort err;
		public int corverCouponCnt; // 서버에서 내려온 커버 쿠폰 수량

		public sGAME_ANS_CORVER_COUPON_CNT(AsyncSocketErrorEventHandler handler)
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
				CONVERT_DATA.StreamToInt(ref stream, ref pos, ref corverCouponCnt);
			}
			catch (Exception e)
			{
				AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_CORVER_COUPON_CNT, e.ToString(), e);
				ErrorOccured(args);
			}
		}
	}
}
