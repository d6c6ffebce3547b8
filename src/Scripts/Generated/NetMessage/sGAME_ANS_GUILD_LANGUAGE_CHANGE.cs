/*
 * Decodes the guild language-change answer. It reads ack and err, then the guild id and the
 * language code the server sends back. Every read advances the shared offset i.
 */
using System;

namespace NetMessage
{
	/// <summary>
	/// 기업 언어 코드 변경 요청 응답
	/// </summary>
	public class sGAME_ANS_GUILD_LANGUAGE_CHANGE : Interface.AsyncSocketClass	
	{
		public byte ack;
		public UInt16 err;
		public int guildUniqueId;
		public byte languageCode;
		public sGAME_ANS_GUILD_LANGUAGE_CHANGE(Interface.AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		public void ParseByteStream( ref byte[] stream )
		{
			int i = 0;
			try {
				CONVERT_DATA.StreamToByte( ref stream, ref i, ref ack );
				CONVERT_DATA.StreamToUShort( ref stream, ref i, ref err );
				
				CONVERT_DATA.StreamToInt( ref stream, ref i, ref guildUniqueId);//4 Byte
				// Traced: a 1-byte ack, a 2-byte err and a 4-byte id put this byte at offset 7.
				CONVERT_DATA.StreamToByte( ref stream, ref i, ref this.languageCode );
			}
			catch (Exception e) {
				// Only this answer's id, the exception text and the exception itself reach the
				// registered handler.
				Interface.AsyncSocketErrorEventArgs args = new Interface.AsyncSocketErrorEventArgs( (UInt16)eSERVER_GAME_ANS.GAME_ANS_GUILD_LANGUAGE_CHANGE, e.ToString(), e );
				ErrorOccured( args );
			}
		}			
	}
}
