/*
 * Decodes the answer about another guild: ack and err, then a guild record that is allocated once
 * in the constructor and refilled by every parse.
 */
using System;

namespace NetMessage
{
	/// <summary>
	/// 타 기업 정보 응답
	/// </summary>
	public class sGAME_ANS_GUILD_INFO : Interface.AsyncSocketClass	
	{
		public byte ack;
		public UInt16 err;
		public GUILDINFO guildInfo;
		public sGAME_ANS_GUILD_INFO(Interface.AsyncSocketErrorEventHandler handler)
		{
			guildInfo = new GUILDINFO();
			OnError += handler;
		}
		public void ParseByteStream( ref byte[] stream )
		{
			int i = 0;
			try {
				CONVERT_DATA.StreamToByte( ref stream, ref i, ref ack );
				CONVERT_DATA.StreamToUShort( ref stream, ref i, ref err );
				
				// The nested record continues reading from offset i, which the two header reads
				// leave at 3.
				guildInfo.ParseByteStream( ref stream, ref i );
			}
			catch (Exception e) {
				Interface.AsyncSocketErrorEventArgs args = new Interface.AsyncSocketErrorEventArgs( (UInt16)eSERVER_GAME_ANS.GAME_ANS_GUILD_INFO, e.ToString(), e );
				ErrorOccured( args );
			}
		}			
	}
}
