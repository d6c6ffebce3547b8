/*
 * Decodes one page of the guild list. The constructor allocates ten list entries; each parse reads
 * the header fields, the total count and then all ten entries in place. The echoed reqSequence
 * lets a caller match this answer to the sGAME_REQ_GUILD_LIST it sent.
 */
using System;

namespace NetMessage
{
	/// <summary>
	/// 기업 리스트 요청 응답
	/// </summary>
	public class sGAME_ANS_GUILD_LIST : Interface.AsyncSocketClass	
	{
		public byte ack;
		public UInt16 err;
		public byte searchType;
		public byte languageCode;
		/// <summary>
		/// reqSequence is the value sent with the request, returned unchanged.
		/// </summary>
		public int reqSequence;
		public int guildListTotalCount;
		public GUILDLISTINFO[] guildList;
		public sGAME_ANS_GUILD_LIST(Interface.AsyncSocketErrorEventHandler handler)
		{
			guildList = new GUILDLISTINFO[10];
			for(int i = 0; i < 10; i++)
			{
				guildList[i] = new GUILDLISTINFO();
			}
			OnError += handler;
		}
		public void ParseByteStream( ref byte[] stream )
		{
			int i = 0;
			try {
				CONVERT_DATA.StreamToByte( ref stream, ref i, ref ack );
				CONVERT_DATA.StreamToUShort( ref stream, ref i, ref err );
				CONVERT_DATA.StreamToByte( ref stream, ref i, ref searchType );
				CONVERT_DATA.StreamToByte( ref stream, ref i, ref languageCode );
				CONVERT_DATA.StreamToInt( ref stream, ref i, ref reqSequence);//4 Byte
				
				// guildListTotalCount is only stored; it does not limit how many entries are read
				// below.
				CONVERT_DATA.StreamToInt( ref stream, ref i, ref guildListTotalCount);//4 Byte
				// All ten entries are parsed every time, so a page with fewer real guilds still
				// consumes ten entries from the stream.
				for(int j = 0; j < 10; j++)
				{
					guildList[j].ParseByteStream( ref stream, ref i );
				}
			}
			catch (Exception e) {
				Interface.AsyncSocketErrorEventArgs args = new Interface.AsyncSocketErrorEventArgs( (UInt16)eSERVER_GAME_ANS.GAME_ANS_GUILD_LIST, e.ToString(), e );
				ErrorOccured( args );
			}
		}			
	}
}
