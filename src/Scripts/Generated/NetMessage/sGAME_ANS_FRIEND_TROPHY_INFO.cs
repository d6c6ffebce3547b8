/*
 * Holds and decodes the friend trophy answer. The constructor builds a trophy record for every
 * slot of the fixed-size array and registers the handler. ParseByteStream reads ack, err and uId,
 * then has each record read itself in turn from the same running offset, overwriting the previous
 * answer's contents.
 */
using System;

namespace NetMessage
{
	/// <summary>
	/// 친구 트로피 정보 요청 응답
	/// </summary>
	public class sGAME_ANS_FRIEND_TROPHY_INFO : Interface.AsyncSocketClass	
	{
		public byte ack;
		public UInt16 err;
		public long uId;
		public TROPHY_INFO[] trophyInfo;
		public sGAME_ANS_FRIEND_TROPHY_INFO(Interface.AsyncSocketErrorEventHandler handler)
		{
			trophyInfo = new TROPHY_INFO[(UInt16)SIZE_DEFINE.MAX_TROPHY_COUNT/*50*/];
			for(int i = 0; i < (UInt16)SIZE_DEFINE.MAX_TROPHY_COUNT/*50*/; i++)
			{
				trophyInfo[i] = new TROPHY_INFO();
			}
			OnError += handler;
		}
		public void ParseByteStream( ref byte[] stream )
		{
			int i = 0;
			try {
				CONVERT_DATA.StreamToByte( ref stream, ref i, ref ack );
				CONVERT_DATA.StreamToUShort( ref stream, ref i, ref err );
				CONVERT_DATA.StreamToLong( ref stream, ref i, ref uId );
				
				// All slots are consumed in index order regardless of ack or err. If one throws,
				// the slots after it keep their old values.
				for(int j = 0; j < (UInt16)SIZE_DEFINE.MAX_TROPHY_COUNT; j++)
				{
					trophyInfo[j].ParseByteStream( ref stream, ref i );
				}
			}
			catch (Exception e) {
				Interface.AsyncSocketErrorEventArgs args = new Interface.AsyncSocketErrorEventArgs( (UInt16)eSERVER_GAME_ANS.GAME_ANS_FRIEND_TROPHY_INFO, e.ToString(), e );
				ErrorOccured( args );
			}
		}			
	}
}
