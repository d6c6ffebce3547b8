/*
 * Decodes the friend invite answer: ack, err and a 64-bit friendUid, read in that order. A failure
 * is reported with code 22332 through the handler set in the constructor.
 */
using System;

using Interface;

namespace NetMessage
{
	// Friend Invite Kakao
	public class sGAME_ANS_FRIEND_INVITE_KAKAO : AsyncSocketClass
	{
		public Byte ack;
		public UInt16 err;
		public long friendUid;
		
		public sGAME_ANS_FRIEND_INVITE_KAKAO(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		
		public void ParseByteStream(ref Byte[] stream)
		{
			Int32 start = 0;
			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref start, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref start, ref err);
				// Read with StreamToLong, matching the long that the invite request writes with
				// LongToStream.
				CONVERT_DATA.StreamToLong(ref stream, ref start, ref friendUid);			
			}
			catch (Exception ex)
			{
				AsyncSocketErrorEventArgs ese = new AsyncSocketErrorEventArgs(22332, ex.ToString(), ex);
				ErrorOccured(ese);
			}
		}
	}
}
