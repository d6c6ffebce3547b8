/*
 * Decodes the player's own guild answer. ack and err come first, then the guild record, the
 * player's member record, an 18-char login id and two integers, all read from one running offset.
 * The nested records and the char buffer are allocated once and refilled by each parse.
 */
using System;

namespace NetMessage
{
	public class sGAME_ANS_MY_GUILD_INFO : Interface.AsyncSocketClass	
	{
		public byte ack;
		public UInt16 err;
		public GUILDINFO guildInfo;
		public MYGUILDMEMBERINFO myGuildMemberInfo;
		public char[] lastWinnerLoginId ;
		/// <summary>
		/// Both start at 0, so if parsing throws before they are reached on the first use, they
		/// stay 0.
		/// </summary>
		public Int32 missionSequence = 0;
		public Int32 eventIndex = 0;
		public sGAME_ANS_MY_GUILD_INFO(Interface.AsyncSocketErrorEventHandler handler)
		{
			guildInfo = new GUILDINFO();
			myGuildMemberInfo = new MYGUILDMEMBERINFO();
			// Fixed at 18 chars to match the count read below.
			lastWinnerLoginId = new char[18];
			Array.Clear(lastWinnerLoginId,0,18);
			OnError += handler;
		}
		public void ParseByteStream( ref byte[] stream )
		{
			int i = 0;
			try {
				CONVERT_DATA.StreamToByte( ref stream, ref i, ref ack );
				CONVERT_DATA.StreamToUShort( ref stream, ref i, ref err );
				
				guildInfo.ParseByteStream( ref stream, ref i );
				myGuildMemberInfo.ParseByteStream( ref stream, ref i );
				// Exactly 18 chars are copied into the existing array, so its length must stay 18.
				CONVERT_DATA.StreamToChar( ref stream, ref i, ref lastWinnerLoginId, 18 );
				CONVERT_DATA.StreamToInt( ref stream, ref i, ref missionSequence);//4 Byte
				CONVERT_DATA.StreamToInt( ref stream, ref i, ref eventIndex);//4 Byte
			}
			catch (Exception e) {
				Interface.AsyncSocketErrorEventArgs args = new Interface.AsyncSocketErrorEventArgs( (UInt16)eSERVER_GAME_ANS.GAME_ANS_MY_GUILD_INFO, e.ToString(), e );
				ErrorOccured( args );
			}
		}			
	}
}
