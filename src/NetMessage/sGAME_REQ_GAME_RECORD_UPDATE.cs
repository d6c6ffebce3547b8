/*
 * Sends a game record update. The GAME_RECORD member serializes itself into the cleared buffer,
 * and the resulting pos becomes the payload length for Send.
 */
using System;
using Interface;

namespace NetMessage
{
	public class sGAME_REQ_GAME_RECORD_UPDATE : AsyncSocketClass
	{
		public GAME_RECORD gameRecord;

		public sGAME_REQ_GAME_RECORD_UPDATE(AsyncSocketErrorEventHandler handler)
		{
			this.gameRecord = new GAME_RECORD();
			this.OnError += handler;
		}

		public void MakeByteStream(CClient client)
		{
			byte[] stream = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
			int pos = 0;
			Array.Clear(stream, 0, SIZE_DEFINE.MAX_PACKET_SIZE);

			try
			{
				// The nested writer advances pos by ref; without that, Send would be told a zero
				// length.
				gameRecord.MakeByteStream(ref stream, ref pos);
				if (!client.Send((int)eSERVER_TYPE.SERVER_GAME, pos, (int)eSERVER_GAME_REQ.GAME_REQ_GAME_RECORD_UPDATE, stream))
				{
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				}
			}
			catch (Exception e)
			{
				AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_GAME_RECORD_UPDATE, e.ToString(), e);
				ErrorOccured(args);
			}
		}
	}
}
