/*
 * Decodes the guild-leave answer into ack, err and the guild unique id, read sequentially from
 * offset 0.
 */
using System;

namespace NetMessage
{
	public class sGAME_ANS_GUILD_LEAVE : Interface.AsyncSocketClass	
	{
		public byte ack;
		public UInt16 err;
		public int guildUniqueId;
		public sGAME_ANS_GUILD_LEAVE(Interface.AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		public void ParseByteStream( ref byte[] stream )
		{
			int i = 0;
			try {
				CONVERT_DATA.StreamToByte( ref stream, ref i, ref ack );
				CONVERT_DATA.StreamToUShort( ref stream, ref i, ref err );
				
				// Read regardless of ack or err. If the stream is too short, guildUniqueId keeps
				// its previous value.
				CONVERT_DATA.StreamToInt( ref stream, ref i, ref guildUniqueId );
			}
			catch (Exception e) {
				Interface.AsyncSocketErrorEventArgs args = new Interface.AsyncSocketErrorEventArgs( (UInt16)eSERVER_GAME_ANS.GAME_ANS_GUILD_LEAVE, e.ToString(), e );
				ErrorOccured( args );
			}
		}			
	}
}
