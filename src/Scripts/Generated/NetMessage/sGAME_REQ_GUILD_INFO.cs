/*
 * Sends the request for another guild's information, keyed by guildName written as a fixed 13-char
 * field. Failures, including a false return from Send, go to ErrorOccured with the request id.
 */
using System;

namespace NetMessage
{
	/// <summary>
	/// 타 기업 정보
	/// </summary>
	public class sGAME_REQ_GUILD_INFO : Interface.AsyncSocketClass	
	{
		public char[] guildName ;
		public sGAME_REQ_GUILD_INFO(Interface.AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		public void MakeByteStream(Interface.CClient client)
		{
			byte[] body = new byte[(UInt16)SIZE_DEFINE.MAX_PACKET_SIZE/*10240*/];
			int i = 0;

			Array.Clear(body,0,(UInt16)SIZE_DEFINE.MAX_PACKET_SIZE/*10240*/);
			try {

				//기업 이름
				CONVERT_DATA.CharToStream( ref body, ref i, guildName, 13 );//13 Byte

				// Only the name is written, so i is 13 when Send is called.
				if ( !client.Send( (UInt16)eSERVER_TYPE.SERVER_GAME, i, (UInt16)eSERVER_GAME_REQ.GAME_REQ_GUILD_INFO, body ) ) {
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				}
				
			} catch (Exception e) {
				Interface.AsyncSocketErrorEventArgs args = new Interface.AsyncSocketErrorEventArgs( (UInt16)eSERVER_GAME_REQ.GAME_REQ_GUILD_INFO, e.ToString(), e );
				ErrorOccured( args );
			}
		}
	}
}
