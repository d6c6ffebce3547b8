/*
 * Decodes a guild's member list. The constructor allocates 100 member records once. Each parse
 * reads ack, err, the guild id and a member count, then has every record read itself from the
 * running offset.
 */
using System;

namespace NetMessage
{
	public class sGAME_ANS_GUILD_MEMBER_LIST : Interface.AsyncSocketClass	
	{
		public byte ack;
		public UInt16 err;
		public int guildUniqueId;
		public byte memberCount;
		public GUILDMEMBERINFO[] memberInfos;
		public sGAME_ANS_GUILD_MEMBER_LIST(Interface.AsyncSocketErrorEventHandler handler)
		{
			memberInfos = new GUILDMEMBERINFO[100];
			for(int i = 0; i < 100; i++)
			{
				memberInfos[i] = new GUILDMEMBERINFO();
			}
			OnError += handler;
		}
		public void ParseByteStream( ref byte[] stream )
		{
			int i = 0;
			try {
				CONVERT_DATA.StreamToByte( ref stream, ref i, ref ack );
				CONVERT_DATA.StreamToUShort( ref stream, ref i, ref err );
				
				CONVERT_DATA.StreamToInt( ref stream, ref i, ref guildUniqueId);//4 Byte
				// memberCount is one byte, so it can express 0 to 255, and it is only stored.
				CONVERT_DATA.StreamToByte( ref stream, ref i, ref this.memberCount );
				// The loop always reads 100 records, independent of memberCount. A failure midway
				// leaves later records from the previous parse.
				for(int j = 0; j < 100; j++)
				{
					memberInfos[j].ParseByteStream( ref stream, ref i );
				}
			}
			catch (Exception e) {
				Interface.AsyncSocketErrorEventArgs args = new Interface.AsyncSocketErrorEventArgs( (UInt16)eSERVER_GAME_ANS.GAME_ANS_GUILD_MEMBER_LIST, e.ToString(), e );
				ErrorOccured( args );
			}
		}			
	}
}
