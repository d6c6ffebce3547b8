// 기타 이벤트 카드류 구입을 서버에 요청
// client -> server -> client
using Interface;
using System;

namespace NetMessage
{
	/// <summary>
	/// Purchase request whose body is only shopId, written as an int and sent under
	/// GAME_REQ_ETC_BUY.
	/// </summary>
	public class sGAME_REQ_ETC_BUY : AsyncSocketClass
	{
		public int shopId;
		public sGAME_REQ_ETC_BUY(AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
		}
		public void MakeByteStream(CClient client)
		{
			byte[] stream = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
			int pos = 0;
			Array.Clear (stream, 0, SIZE_DEFINE.MAX_PACKET_SIZE);
			try
			{
				CONVERT_DATA.IntToStream (ref stream, ref pos, this.shopId);
				if (client.Send ((ushort)eSERVER_TYPE.SERVER_GAME, (ushort)pos, (ushort)eSERVER_GAME_REQ.GAME_REQ_ETC_BUY, stream) == false)
				{
					throw new Exception (CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				}
			}
			catch (Exception exception)
			{
				AsyncSocketErrorEventArgs e = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_ETC_BUY, exception.ToString (), exception);
				this.ErrorOccured (e);
			}
		}
	}
	/// <summary>
	/// Answer layout: ack, err, money, moneyType, then one ETCITEM. Here money comes before
	/// moneyType.
	/// </summary>
	public class sGAME_ANS_ETC_BUY : AsyncSocketClass
	{
		public byte ack;
		public ushort err;
		public int money;
		public byte moneyType;
		public ETCITEM etcItem;
		public sGAME_ANS_ETC_BUY(AsyncSocketErrorEventHandler handler)
		{
			// etcItem is created once so that ParseByteStream can fill it in place at the end of
			// the body.
			this.etcItem = new ETCITEM ();
			this.OnError += handler;
		}
		public void ParseByteStream(ref byte[] stream)
		{
			int pos = 0;
			try
			{
				CONVERT_DATA.StreamToByte (ref stream, ref pos, ref this.ack);
				CONVERT_DATA.StreamToUShort (ref stream, ref pos, ref this.err);
				CONVERT_DATA.StreamToInt (ref stream, ref pos, ref this.money);
				CONVERT_DATA.StreamToByte (ref stream, ref pos, ref this.moneyType);
				this.etcItem.ParseByteStream (ref stream, ref pos);
			}
			catch (Exception exception)
			{
				AsyncSocketErrorEventArgs e = new AsyncSocketErrorEventArgs(22137, exception.ToString (), exception);
				this.ErrorOccured (e);
			}
		}
	}
	/// <summary>
	/// Sell request: an sbyte inventory slot followed by a ushort count.
	/// </summary>
	public class sGAME_REQ_ETC_SELL : AsyncSocketClass
	{
		public sbyte inventoryIndex;
		public ushort sellCount;
		public sGAME_REQ_ETC_SELL(AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
		}
		/// <summary>
		/// Unlike the other senders here, this one returns pos, the number of bytes written. If the
		/// sbyte writer advances one byte and the ushort writer two, a successful call returns 3.
		/// </summary>
		public int MakeByteStream(CClient client)
		{
			byte[] stream = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
			int pos = 0;
			try
			{
				CONVERT_DATA.SByteToStream (ref stream, ref pos, this.inventoryIndex);
				CONVERT_DATA.UShortToStream (ref stream, ref pos, this.sellCount);
				// Send's false result becomes an exception, so it is reported the same way as a
				// write failure.
				if (client.Send ((ushort)eSERVER_TYPE.SERVER_GAME, (ushort)pos, (ushort)eSERVER_GAME_REQ.GAME_REQ_ETC_SELL, stream) == false)
				{
					throw new Exception (CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				}
			}
			catch (Exception exception)
			{
				AsyncSocketErrorEventArgs e = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_ETC_SELL, exception.ToString (), exception);
				this.ErrorOccured (e);
			}
			// Returned even after the catch, so a caller gets a length whether or not the send
			// succeeded. Only the error handler signals the failure.
			return pos;
		}
	}
	/// <summary>
	/// Sell answer: ack and err, the resulting gMoney, the slot that was sold from, and that slot's
	/// remaining count.
	/// </summary>
	public class sGAME_ANS_ETC_SELL : AsyncSocketClass
	{
		public byte ack;
		public ushort err;
		public int gMoney;
		public sbyte inventoryIndex;
		public ushort restCount;
		public sGAME_ANS_ETC_SELL(AsyncSocketErrorEventHandler handler)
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
				CONVERT_DATA.StreamToInt (ref stream, ref pos, ref this.gMoney);
				CONVERT_DATA.StreamToSByte (ref stream, ref pos, ref this.inventoryIndex);
				CONVERT_DATA.StreamToUShort (ref stream, ref pos, ref this.restCount);
			}
			catch (Exception exception)
			{
				AsyncSocketErrorEventArgs e = new AsyncSocketErrorEventArgs(22138, exception.ToString (), exception);
				this.ErrorOccured (e);
			}
		}
	}
	/// <summary>
	/// Expend request whose body is the single sbyte inventory slot.
	/// </summary>
	public class sGAME_REQ_ETC_EXPEND : AsyncSocketClass
	{
		public sbyte inventoryIndex;
		public sGAME_REQ_ETC_EXPEND(AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
		}
		public void MakeByteStream(CClient client)
		{
			byte[] stream = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
			int pos = 0;
			Array.Clear (stream, 0, SIZE_DEFINE.MAX_PACKET_SIZE);
			try
			{
				CONVERT_DATA.SByteToStream (ref stream, ref pos, this.inventoryIndex);
				if (client.Send ((ushort)eSERVER_TYPE.SERVER_GAME, (ushort)pos, (ushort)eSERVER_GAME_REQ.GAME_REQ_ETC_EXPEND, stream) == false)
				{
					throw new Exception (CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				}
			}
			catch (Exception exception)
			{
				AsyncSocketErrorEventArgs e = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_ETC_EXPEND, exception.ToString (), exception);
				this.ErrorOccured (e);
			}
		}
	}
	/// <summary>
	/// Expend answer: ack, err, then the slot and how many items remain in it.
	/// </summary>
	public class sGAME_ANS_ETC_EXPEND : AsyncSocketClass
	{
		public byte ack;
		public ushort err;
		public sbyte inventoryIndex;
		public ushort restCount;
		public sGAME_ANS_ETC_EXPEND(AsyncSocketErrorEventHandler handler)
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
				CONVERT_DATA.StreamToSByte (ref stream, ref pos, ref this.inventoryIndex);
				CONVERT_DATA.StreamToUShort (ref stream, ref pos, ref this.restCount);
			}
			catch (Exception exception)
			{
				AsyncSocketErrorEventArgs e = new AsyncSocketErrorEventArgs(22140, exception.ToString (), exception);
				this.ErrorOccured (e);
			}
		}
	}
	/// <summary>
	/// Notice with no ack or err. Its body is fourteen EXPENDETCITEM records and nothing else.
	/// </summary>
	public class sGAME_NOT_ETC_EXPEND : AsyncSocketClass
	{
		public EXPENDETCITEM[] restEtcItem;
		public sGAME_NOT_ETC_EXPEND(AsyncSocketErrorEventHandler handler)
		{
			// Fourteen objects are created up front. The parse loop reads exactly fourteen into
			// them, so both counts must match.
			this.restEtcItem = new EXPENDETCITEM[14];
			for (int i = 0; i < 14; i++)
			{
				this.restEtcItem[i] = new EXPENDETCITEM ();
			}
			this.OnError += handler;
		}
		public void ParseByteStream(ref byte[] stream)
		{
			int pos = 0;
			try
			{
				// Each record advances the shared pos, so record i starts where record i-1 ended.
				for (int i = 0; i < 14; i++)
				{
					this.restEtcItem[i].ParseByteStream (ref stream, ref pos);
				}
			}
			catch (Exception exception)
			{
				AsyncSocketErrorEventArgs e = new AsyncSocketErrorEventArgs(23225, exception.ToString (), exception);
				this.ErrorOccured (e);
			}
		}
	}
}
