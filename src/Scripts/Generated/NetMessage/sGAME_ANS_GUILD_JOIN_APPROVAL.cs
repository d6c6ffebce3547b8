/*
 * Decodes the join-approval answer: ack, err, then the guild id and a hub id. Field order must
 * match the layout the game server sends, since all reads share one offset.
 */
using System;

namespace NetMessage
{
	public class sGAME_ANS_GUILD_JOIN_APPROVAL : Interface.AsyncSocketClass	
	{
		public byte ack;
		public UInt16 err;
		public int guildUniqueId;
		public long hubUniqueId;
		public sGAME_ANS_GUILD_JOIN_APPROVAL(Interface.AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		public void ParseByteStream( ref byte[] stream )
		{
			int i = 0;
			try {
				CONVERT_DATA.StreamToByte( ref stream, ref i, ref ack );
				CONVERT_DATA.StreamToUShort( ref stream, ref i, ref err );
				
				// Traced offsets: ack at 0, err at 1, guildUniqueId at 3, hubUniqueId at 7, with
				// the body ending at 15.
				CONVERT_DATA.StreamToInt( ref stream, ref i, ref guildUniqueId);//4 Byte
				CONVERT_DATA.StreamToLong( ref stream, ref i, ref hubUniqueId);//8 Byte
			}
			catch (Exception e) {
				Interface.AsyncSocketErrorEventArgs args = new Interface.AsyncSocketErrorEventArgs( (UInt16)eSERVER_GAME_ANS.GAME_ANS_GUILD_JOIN_APPROVAL, e.ToString(), e );
				ErrorOccured( args );
			}
		}			
	}
}
