/*
 * Decodes the member-limit-increase answer: ack, err, the guild id and the new member limit as an
 * unsigned 16-bit value.
 */
using System;

namespace NetMessage
{
	/// <summary>
	/// 가입 인원 증가 요청 응답
	/// </summary>
	public class sGAME_ANS_GUILD_MEMBER_LIMIT_INCREASE : Interface.AsyncSocketClass	
	{
		public byte ack;
		public UInt16 err;
		public int guildUniqueId;
		public UInt16 memberLimit;
		public sGAME_ANS_GUILD_MEMBER_LIMIT_INCREASE(Interface.AsyncSocketErrorEventHandler handler)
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
				// Traced: this is read at offset 7, after 1+2 header bytes and the 4-byte id. An
				// unsigned type allows values up to 65535.
				CONVERT_DATA.StreamToUShort( ref stream, ref i, ref memberLimit);//2 Byte
			}
			catch (Exception e) {
				Interface.AsyncSocketErrorEventArgs args = new Interface.AsyncSocketErrorEventArgs( (UInt16)eSERVER_GAME_ANS.GAME_ANS_GUILD_MEMBER_LIMIT_INCREASE, e.ToString(), e );
				ErrorOccured( args );
			}
		}			
	}
}
