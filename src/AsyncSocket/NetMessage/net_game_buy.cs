// 클라이언트에서 아이템을 구입을 서버에 요청
// ShopID : 클라이언트가 상점을 열때 내려온 Key.
// client -> server -> client
using Interface;
using System;

namespace NetMessage
{
	/// <summary>
	/// Answer to a buy request. ParseByteStream fills the public fields from a received body and
	/// reads them in declaration order, so the order of these fields is the wire layout.
	/// </summary>
	public class sGAME_ANS_USE_FUNCTION_BUY : AsyncSocketClass
	{
		public byte ack;
		public ushort err;
		public int shopId;
		public int money;
		public ushort count;
		public byte moneyType;
		public sGAME_ANS_USE_FUNCTION_BUY(AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
		}
		public void ParseByteStream(ref byte[] stream)
		{
			int pos = 0;
			try
			{
				CONVERT_DATA.StreamToByte (ref stream, ref pos, ref this.ack);
				CONVERT_DATA.StreamToUShort (ref stream, ref pos, ref this.err);
				CONVERT_DATA.StreamToInt (ref stream, ref pos, ref this.shopId);
				CONVERT_DATA.StreamToInt (ref stream, ref pos, ref this.money);
				CONVERT_DATA.StreamToUShort (ref stream, ref pos, ref this.count);
				CONVERT_DATA.StreamToByte (ref stream, ref pos, ref this.moneyType);
			}
			catch (Exception exception)
			{
				// Any exception thrown while reading is reported to ErrorOccured under this fixed
				// code instead of escaping. Fields read before the failure keep their new values.
				AsyncSocketErrorEventArgs e = new AsyncSocketErrorEventArgs(22136, exception.ToString (), exception);
				this.ErrorOccured (e);
			}
		}
	}
}
