/*
 * Sends a guild master-change request: the guild id, then the hub id, written in that order from
 * offset 0. The final offset and buffer go to Send, and failures reach ErrorOccured with the
 * request id.
 */
using System;

namespace NetMessage
{
	public class sGAME_REQ_GUILD_MASTER_CHANGE : Interface.AsyncSocketClass	
	{
		public int guildUniqueId;
		public long hubUniqueId;
		public sGAME_REQ_GUILD_MASTER_CHANGE(Interface.AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		public void MakeByteStream(Interface.CClient client)
		{
			byte[] body = new byte[(UInt16)SIZE_DEFINE.MAX_PACKET_SIZE/*10240*/];
			int i = 0;

			Array.Clear(body,0,(UInt16)SIZE_DEFINE.MAX_PACKET_SIZE/*10240*/);
			try {

				//기업 유일 ID
				CONVERT_DATA.IntToStream( ref body, ref i, guildUniqueId);//4 Byte

				//HUB 유일 ID
				CONVERT_DATA.LongToStream( ref body, ref i, hubUniqueId);//8 Byte

				// Traced: 4 bytes for the int plus 8 for the long give i = 12.
				if ( !client.Send( (UInt16)eSERVER_TYPE.SERVER_GAME, i, (UInt16)eSERVER_GAME_REQ.GAME_REQ_GUILD_MASTER_CHANGE, body ) ) {
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				}
				
			} catch (Exception e) {
				Interface.AsyncSocketErrorEventArgs args = new Interface.AsyncSocketErrorEventArgs( (UInt16)eSERVER_GAME_REQ.GAME_REQ_GUILD_MASTER_CHANGE, e.ToString(), e );
				ErrorOccured( args );
			}
		}
	}
}
