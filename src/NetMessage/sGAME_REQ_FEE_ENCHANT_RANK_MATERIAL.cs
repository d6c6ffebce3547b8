/*
 * Builds and sends the fee enchant rank material request: itemType as a byte, invenIdx as a signed
 * byte, then tryRank as a byte.
 */
using System;
using Interface;

namespace NetMessage
{
	public class sGAME_REQ_FEE_ENCHANT_RANK_MATERIAL : AsyncSocketClass
	{
		/// <summary>
		/// Compared with the club enchant request, this message adds itemType in front of the same
		/// invenIdx and tryRank fields.
		/// </summary>
		public byte itemType;
		public sbyte invenIdx;
		public byte tryRank;

		public sGAME_REQ_FEE_ENCHANT_RANK_MATERIAL(AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
		}

		public void MakeByteStream(CClient client)
		{
			byte[] stream = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
			int pos = 0;
			Array.Clear(stream, 0, SIZE_DEFINE.MAX_PACKET_SIZE);

			try
			{
				CONVERT_DATA.ByteToStream(ref stream, ref pos, itemType);
				CONVERT_DATA.SByteToStream(ref stream, ref pos, invenIdx);
				// If each one-byte write advances pos by one, pos is 3 after this line, and that
				// is the length Send receives.
				CONVERT_DATA.ByteToStream(ref stream, ref pos, tryRank);
				if (!client.Send((int)eSERVER_TYPE.SERVER_GAME, pos, (int)eSERVER_GAME_REQ.GAME_REQ_FEE_ENCHANT_RANK_MATERIAL, stream))
				{
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				}
			}
			catch (Exception e)
			{
				AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_FEE_ENCHANT_RANK_MATERIAL, e.ToString(), e);
				ErrorOccured(args);
			}
		}
	}
}
