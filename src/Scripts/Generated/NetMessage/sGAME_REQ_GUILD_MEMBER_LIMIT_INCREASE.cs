/*
 * Sends a request to raise a guild's member limit, carrying the guild id and the requested limit
 * as an unsigned 16-bit value. Writes advance offset i, and i is passed to Send together with the
 * buffer.
 */
using System;

namespace NetMessage
{
	/// <summary>
	/// 가입 인원 증가 요청
	/// </summary>
	public class sGAME_REQ_GUILD_MEMBER_LIMIT_INCREASE : Interface.AsyncSocketClass	
	{
		public int guildUniqueId;
		public UInt16 memberLimit;
		public sGAME_REQ_GUILD_MEMBER_LIMIT_INCREASE(Interface.AsyncSocketErrorEventHandler handler)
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

				//증가 후 인원
				CONVERT_DATA.UShortToStream( ref body, ref i, memberLimit);//2 Byte

				// Traced: the 4-byte id and 2-byte limit leave i at 6. A false return from Send is
				// thrown and caught below, so the caller only learns of it through the registered
				// handler.
				if ( !client.Send( (UInt16)eSERVER_TYPE.SERVER_GAME, i, (UInt16)eSERVER_GAME_REQ.GAME_REQ_GUILD_MEMBER_LIMIT_INCREASE, body ) ) {
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				}
				
			} catch (Exception e) {
				Interface.AsyncSocketErrorEventArgs args = new Interface.AsyncSocketErrorEventArgs( (UInt16)eSERVER_GAME_REQ.GAME_REQ_GUILD_MEMBER_LIMIT_INCREASE, e.ToString(), e );
				ErrorOccured( args );
			}
		}
	}
}
