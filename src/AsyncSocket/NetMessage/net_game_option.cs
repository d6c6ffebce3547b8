// 옵션 강화수수료 조회
// client -> server -> client
using Interface;
using System;

namespace NetMessage
{
	/// <summary>
	/// Fee query request. The fields are written in declaration order: a byte item type, an sbyte
	/// slot, three sale item slots, then three success-up item slots.
	/// </summary>
	public class sGAME_REQ_FEE_ENCHANT_RANK : AsyncSocketClass
	{
		public byte itemType;
		public sbyte index;
		public sbyte saleItemIndex1;
		public sbyte saleItemIndex2;
		public sbyte saleItemIndex3;
		public sbyte successUpItemIndex1;
		public sbyte successUpItemIndex2;
		public sbyte successUpItemIndex3;
		public sGAME_REQ_FEE_ENCHANT_RANK(AsyncSocketErrorEventHandler handler)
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
				// The order of these eight writes is the wire layout. If each writer advances pos
				// by one byte, pos is 8 when Send is called, and a reordered line would send the
				// slots to the wrong positions.
				CONVERT_DATA.ByteToStream (ref stream, ref pos, this.itemType);
				CONVERT_DATA.SByteToStream (ref stream, ref pos, this.index);
				CONVERT_DATA.SByteToStream (ref stream, ref pos, this.saleItemIndex1);
				CONVERT_DATA.SByteToStream (ref stream, ref pos, this.saleItemIndex2);
				CONVERT_DATA.SByteToStream (ref stream, ref pos, this.saleItemIndex3);
				CONVERT_DATA.SByteToStream (ref stream, ref pos, this.successUpItemIndex1);
				CONVERT_DATA.SByteToStream (ref stream, ref pos, this.successUpItemIndex2);
				CONVERT_DATA.SByteToStream (ref stream, ref pos, this.successUpItemIndex3);
				if (client.Send ((ushort)eSERVER_TYPE.SERVER_GAME, (ushort)pos, (ushort)eSERVER_GAME_REQ.GAME_REQ_FEE_ENCHANT_RANK, stream) == false)
				{
					throw new Exception (CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				}
			}
			catch (Exception exception)
			{
				// As with the other requests, the request id becomes the error code for both write
				// and send failures.
				AsyncSocketErrorEventArgs e = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_FEE_ENCHANT_RANK, exception.ToString (), exception);
				this.ErrorOccured (e);
			}
		}
	}
}
