/*
 * Decodes a single user's detail answer: ack and err, then the nested detail record, which reads
 * itself from the shared offset i. That record is created once in the constructor and overwritten
 * on each parse.
 */
using System;

namespace NetMessage
{
	/// <summary>
	/// 개별 유저 정보 응답
	/// </summary>
	public class sGAME_ANS_FRIEND_DETAIL_INFO_NEW : Interface.AsyncSocketClass	
	{
		public byte ack;
		public UInt16 err;
		public FRIEND_DETAIL_INFO_NEW friendDetailInfo;
		public sGAME_ANS_FRIEND_DETAIL_INFO_NEW(Interface.AsyncSocketErrorEventHandler handler)
		{
			friendDetailInfo = new FRIEND_DETAIL_INFO_NEW();
			OnError += handler;
		}
		public void ParseByteStream( ref byte[] stream )
		{
			int i = 0;
			try {
				CONVERT_DATA.StreamToByte( ref stream, ref i, ref ack );
				CONVERT_DATA.StreamToUShort( ref stream, ref i, ref err );
				
				// No branch on ack or err, so the record is parsed even when err reports a
				// failure.
				friendDetailInfo.ParseByteStream( ref stream, ref i );
			}
			catch (Exception e) {
				// A short or malformed stream ends up here and is reported with this answer's id
				// instead of escaping.
				Interface.AsyncSocketErrorEventArgs args = new Interface.AsyncSocketErrorEventArgs( (UInt16)eSERVER_GAME_ANS.GAME_ANS_FRIEND_DETAIL_INFO_NEW, e.ToString(), e );
				ErrorOccured( args );
			}
		}			
	}
}
