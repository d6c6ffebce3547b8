/*
 * Decodes the friend add answer: ack and err, followed by a FRIEND_ADDITIONAL_INFO_KAKAO record
 * parsed from the same offset.
 */
using System;

using Interface;

namespace NetMessage
{
	// Friend Add kakao
	public class sGAME_ANS_FRIEND_ADD_KAKAO : AsyncSocketClass
	{
		public Byte ack;
		public UInt16 err;
		public FRIEND_ADDITIONAL_INFO_KAKAO friendInfo;
		
		public sGAME_ANS_FRIEND_ADD_KAKAO(AsyncSocketErrorEventHandler handler)
		{
			// friendInfo is built once here and overwritten in place by every parse, so a caller
			// holding it sees each new answer.
			friendInfo = new FRIEND_ADDITIONAL_INFO_KAKAO();
			OnError += handler;
		}
		
		public void ParseByteStream(ref Byte[] stream)
		{
			Int32 start = 0;
			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref start, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref start, ref err);
				
				friendInfo.ParseByteStream(ref stream, ref start);				
			}
			catch (Exception ex)
			{
				AsyncSocketErrorEventArgs ese = new AsyncSocketErrorEventArgs(22331, ex.ToString(), ex);
				ErrorOccured(ese);
			}
		}
	}
}
