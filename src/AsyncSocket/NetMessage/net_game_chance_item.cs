// 뽑기샵에서 뽑기 요청
// client -> server -> client
using Interface;
using System;

namespace NetMessage
{
	/// <summary>
	/// Request packet. MakeByteStream writes only seriesId into a zeroed buffer and sends it to the
	/// game server under the GAME_REQ_CHANCESHOP id.
	/// </summary>
	public class sGAME_REQ_CHANCESHOP : AsyncSocketClass
	{
		public int seriesId;
		public sGAME_REQ_CHANCESHOP(AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
		}
		public void MakeByteStream(CClient client)
		{
			// The buffer is always the maximum packet size, but only the first pos bytes count as
			// the body, because pos is what gets passed to Send as the length.
			byte[] stream = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
			int pos = 0;
			Array.Clear (stream, 0, SIZE_DEFINE.MAX_PACKET_SIZE);
			try
			{
				CONVERT_DATA.IntToStream (ref stream, ref pos, this.seriesId);
				// A false result from Send is turned into an exception. That way a failed send and
				// a failed write both reach the one catch block below.
				if (client.Send ((ushort)eSERVER_TYPE.SERVER_GAME, (ushort)pos, (ushort)eSERVER_GAME_REQ.GAME_REQ_CHANCESHOP, stream) == false)
				{
					throw new Exception (CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				}
			}
			catch (Exception exception)
			{
				// Request errors carry their request id as the error code, so a shared handler can
				// tell which request failed.
				AsyncSocketErrorEventArgs e = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_CHANCESHOP, exception.ToString (), exception);
				this.ErrorOccured (e);
			}
		}
	}
	/// <summary>
	/// Answer with the common ack and err first, then refund and money data, the consumed item's
	/// slot and remaining count, one chance item, and two fever values.
	/// </summary>
	public class sGAME_ANS_CHANCESHOP : AsyncSocketClass
	{
		// 공통 변수 시작
		public byte ack;
		public ushort err;
		// 공통 변수 끝

		public byte refundType;
		public byte moneyType;
		public int money;
		public sbyte consumeUseItemInvenIndex;
		public ushort consumeUseItemRestCount;
		public CHANCEITEM chanceItem;
		public int feverPoint;
		public int feverCount;
		public sGAME_ANS_CHANCESHOP(AsyncSocketErrorEventHandler handler)
		{
			// The nested chanceItem is created once here so that ParseByteStream can fill it in
			// place. Without it, the call in ParseByteStream would hit a null reference.
			this.chanceItem = new CHANCEITEM ();
			this.OnError += handler;
		}
		public void ParseByteStream(ref byte[] stream)
		{
			int pos = 0;
			try
			{
				CONVERT_DATA.StreamToByte (ref stream, ref pos, ref this.ack);
				CONVERT_DATA.StreamToUShort (ref stream, ref pos, ref this.err);
				CONVERT_DATA.StreamToByte (ref stream, ref pos, ref this.refundType);
				CONVERT_DATA.StreamToByte (ref stream, ref pos, ref this.moneyType);
				CONVERT_DATA.StreamToInt (ref stream, ref pos, ref this.money);
				CONVERT_DATA.StreamToSByte (ref stream, ref pos, ref this.consumeUseItemInvenIndex);
				CONVERT_DATA.StreamToUShort (ref stream, ref pos, ref this.consumeUseItemRestCount);
				// chanceItem reads its own fields and advances the shared pos. feverPoint and
				// feverCount start wherever it stops, so any change to its layout shifts them.
				this.chanceItem.ParseByteStream (ref stream, ref pos);
				CONVERT_DATA.StreamToInt (ref stream, ref pos, ref this.feverPoint);
				CONVERT_DATA.StreamToInt (ref stream, ref pos, ref this.feverCount);
			}
			catch (Exception exception)
			{
				AsyncSocketErrorEventArgs e = new AsyncSocketErrorEventArgs(22276, exception.ToString (), exception);
				this.ErrorOccured (e);
			}
		}
	}
	// 뽑기샵 패명들을 요청
	// client -> server -> client
	public class sGAME_REQ_CHANCESHOP_INFO : AsyncSocketClass
	{
		/// <summary>
		/// Sent as a single int. It is the only field in this request's body.
		/// </summary>
		public int chanceBoxId;
		public sGAME_REQ_CHANCESHOP_INFO(AsyncSocketErrorEventHandler handler)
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
				CONVERT_DATA.IntToStream (ref stream, ref pos, this.chanceBoxId);
				if (client.Send ((ushort)eSERVER_TYPE.SERVER_GAME, (ushort)pos, (ushort)eSERVER_GAME_REQ.GAME_REQ_CHANCESHOP_INFO, stream) == false)
				{
					throw new Exception (CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				}
			}
			catch (Exception exception)
			{
				AsyncSocketErrorEventArgs e = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_CHANCESHOP_INFO, exception.ToString (), exception);
				this.ErrorOccured (e);
			}
		}
	}
	/// <summary>
	/// Answer layout: ack, err, chanceBoxId, one additional-info block, and then exactly ten legend
	/// gain records.
	/// </summary>
	public class sGAME_ANS_CHANCESHOP_INFO : AsyncSocketClass
	{
		public byte ack;
		public ushort err;
		public int  chanceBoxId;
		public CHANCE_ADDITIONAL_INFO additionalInfo;
		public LEGENDITEMGETUSERINFO[] legendGainInfo;
		
		public sGAME_ANS_CHANCESHOP_INFO(AsyncSocketErrorEventHandler handler)
		{
			this.additionalInfo = new CHANCE_ADDITIONAL_INFO();
			// The array size is fixed at ten, and every slot gets an object before parsing. The
			// parse loop fills these objects and does not allocate them, so this count and the
			// loop bound must stay equal.
			this.legendGainInfo = new LEGENDITEMGETUSERINFO[10];
			for (int i = 0; i < 10; ++i)
			{
				this.legendGainInfo[i] = new LEGENDITEMGETUSERINFO();
			}
			this.OnError += handler;
		}
		public void ParseByteStream(ref byte[] stream)
		{
			int pos = 0;
			try 
			{
				CONVERT_DATA.StreamToByte (ref stream, ref pos, ref this.ack);
				CONVERT_DATA.StreamToUShort (ref stream, ref pos, ref this.err);
				CONVERT_DATA.StreamToInt (ref stream, ref pos, ref this.chanceBoxId);
				this.additionalInfo.ParseByteStream (ref stream, ref pos);
				// Reads ten records back to back, each one advancing pos. The body must therefore
				// hold all ten, whatever the real number of entries is.
				for (int i = 0; i < 10; ++i)
				{
					this.legendGainInfo[i].ParseByteStream (ref stream, ref pos);
				}
			}
			catch (Exception exception)
			{
				AsyncSocketErrorEventArgs e = new AsyncSocketErrorEventArgs(22339, exception.ToString (), exception);
				this.ErrorOccured (e);
			}
		}
	}
	// 뽑기 정보를 요청
	// client -> server -> client
	public class sGAME_REQ_CHANCESHOP_GET : AsyncSocketClass
	{
		public int chanceBoxId;
		/// <summary>
		/// Written as an int right after chanceBoxId, so the body is these two ints in this order.
		/// </summary>
		public int multiple;

		public sGAME_REQ_CHANCESHOP_GET(AsyncSocketErrorEventHandler handler)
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
				CONVERT_DATA.IntToStream (ref stream, ref pos, this.chanceBoxId);
				CONVERT_DATA.IntToStream (ref stream, ref pos, this.multiple);
				if (client.Send ((ushort)eSERVER_TYPE.SERVER_GAME, (ushort)pos, (ushort)eSERVER_GAME_REQ.GAME_REQ_CHANCESHOP_GET, stream) == false)
				{
					throw new Exception (CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				}
			}
			catch (Exception exception)
			{
				AsyncSocketErrorEventArgs e = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_CHANCESHOP_GET, exception.ToString (), exception);
				this.ErrorOccured (e);
			}
		}
	}
	
	public class sGAME_ANS_CHANCESHOP_GET : AsyncSocketClass
	{
		public byte ack;
		public ushort err;

		public sbyte consumeUseItemInvenIndex;
		public ushort consumeUseItemRestCount;
		public CHANCE_DROP_INFO[] chanceDropInfo;

		public sGAME_ANS_CHANCESHOP_GET(AsyncSocketErrorEventHandler handler)
		{
			// Six drop-info objects are created up front. The parse loop fills them in place and
			// reads exactly six.
			this.chanceDropInfo = new CHANCE_DROP_INFO[6];
			for (int i = 0; i < 6; ++i)
			{
				this.chanceDropInfo[i] = new CHANCE_DROP_INFO();
			}
			this.OnError += handler;
		}
		public void ParseByteStream(ref byte[] stream)
		{
			int pos = 0;
			try 
			{
				CONVERT_DATA.StreamToByte (ref stream, ref pos, ref this.ack);
				CONVERT_DATA.StreamToUShort (ref stream, ref pos, ref this.err);
				CONVERT_DATA.StreamToSByte (ref stream, ref pos, ref this.consumeUseItemInvenIndex);
				CONVERT_DATA.StreamToUShort (ref stream, ref pos, ref this.consumeUseItemRestCount);
				// Each drop info continues from the pos left by the previous one, so all six are
				// read in sequence after the consumed item's slot and count.
				for(int i = 0; i < 6; ++i)
				{
					this.chanceDropInfo[i].ParseByteStream (ref stream, ref pos);
				}
			}
			catch (Exception exception)
			{
				AsyncSocketErrorEventArgs e = new AsyncSocketErrorEventArgs(22340, exception.ToString (), exception);
				this.ErrorOccured (e);
			}
		}	
	}
	
	// VIP박스를 모두 사용했을 때 요청하는 패킷
	// client -> server -> client
	public class sGAME_REQ_CHANCESHOP_WHEN_LAST_VIPBOX_USE : AsyncSocketClass
	{
		/// <summary>
		/// Built with the same error handler. All sending for this request is delegated to it.
		/// </summary>
		private ServerRequestWithoutDataTemplate requestTemplate;
		
		public sGAME_REQ_CHANCESHOP_WHEN_LAST_VIPBOX_USE(AsyncSocketErrorEventHandler handler)
		{
			this.requestTemplate = new ServerRequestWithoutDataTemplate(handler);
		}
		public void MakeByteStream(CClient client)
		{
			// This request has no fields of its own. The client and the request id are handed to
			// the template.
			this.requestTemplate.requestTo(client, eSERVER_GAME_REQ.GAME_REQ_CHANCESHOP_WHEN_LAST_VIPBOX_USE);
		}
	}
	
	/// <summary>
	/// Derives from AnswerParser, which receives the handler and this answer's id. This class only
	/// supplies the body read in readBody.
	/// </summary>
	public class sGAME_ANS_CHANCESHOP_WHEN_LAST_VIPBOX_USE : AnswerParser
	{
		/// <summary>
		/// Created at declaration so that readBody can fill it without allocating.
		/// </summary>
		public DBTIMESTAMP whenLastVipBoxUse = new DBTIMESTAMP();
		
		public sGAME_ANS_CHANCESHOP_WHEN_LAST_VIPBOX_USE(AsyncSocketErrorEventHandler handler)
		: base(handler, eSERVER_GAME_ANS.GAME_ANS_CHANCESHOP_WHEN_LAST_VIPBOX_USE)
		{
		}
		/// <summary>
		/// Reads one timestamp from the position it is given and advances that same pos.
		/// </summary>
		protected override void readBody(ref byte[] stream, ref int pos)
		{
			this.whenLastVipBoxUse.ParseByteStream(ref stream, ref pos);
		}
	}	
}
