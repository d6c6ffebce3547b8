/*
 * Sends a guild-create request built from guildName, languageCode and emblemId, written in that
 * order into a zero-filled buffer. The final offset i goes to Send with the buffer. Encoding
 * failures and a false return from Send are both reported through ErrorOccured with the request
 * id.
 */
using System;

namespace NetMessage
{
	/// <summary>
	/// 기업 생성 등록
	/// </summary>
	public class sGAME_REQ_GUILD_CREATE : Interface.AsyncSocketClass	
	{
		public char[] guildName ;
		public byte languageCode;
		public UInt16 emblemId;
		public sGAME_REQ_GUILD_CREATE(Interface.AsyncSocketErrorEventHandler handler)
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
				//기업 언어 코드
				CONVERT_DATA.ByteToStream( ref body, ref i, languageCode);//1 Byte
				//기업 엠블렘 ID
				CONVERT_DATA.UShortToStream( ref body, ref i, emblemId);//2 Byte

				// Traced: 13 name bytes, 1 language byte and 2 emblem bytes leave i at 16.
				if ( !client.Send( (UInt16)eSERVER_TYPE.SERVER_GAME, i, (UInt16)eSERVER_GAME_REQ.GAME_REQ_GUILD_CREATE, body ) ) {
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				}
				
			} catch (Exception e) {
				Interface.AsyncSocketErrorEventArgs args = new Interface.AsyncSocketErrorEventArgs( (UInt16)eSERVER_GAME_REQ.GAME_REQ_GUILD_CREATE, e.ToString(), e );
				ErrorOccured( args );
			}
		}
	}
}
