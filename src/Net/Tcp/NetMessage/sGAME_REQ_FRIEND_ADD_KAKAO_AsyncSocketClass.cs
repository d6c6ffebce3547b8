/*
 * Sends a friend add request whose only payload is the 64-bit friendUid. The field is read when
 * MakeByteStream runs, so assign it first.
 */
using System;

using Interface;

namespace NetMessage
{
	// Friend Add kakao 
	public class sGAME_REQ_FRIEND_ADD_KAKAO : AsyncSocketClass
	{
		public long friendUid;
		
		public sGAME_REQ_FRIEND_ADD_KAKAO(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		
		public void MakeByteStream(CClient client)
		{
			Byte[] stream = new Byte[10240];
			Int32 start = 0;
			Array.Clear(stream, 0, 10240);
			
			try
			{ 
				CONVERT_DATA.LongToStream(ref stream, ref start, friendUid);
				
				// A false return from Send becomes an exception so that it reaches ErrorOccured
				// with code 21315, the number also passed to Send.
				if (!client.Send((int)eSERVER_TYPE.SERVER_GAME, start, 21315, stream))
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				
			}
			catch (Exception ex)
			{
				AsyncSocketErrorEventArgs ese = new AsyncSocketErrorEventArgs(21315, ex.ToString(), ex);
				ErrorOccured(ese);
			}
		}
	}
}
