/*
 * Sends a friend invite request carrying only the 64-bit friendUid. Assign the field before
 * MakeByteStream, because it is read at that moment.
 */
using System;

using Interface;

namespace NetMessage
{
	// Friend Invite Kakao
	public class sGAME_REQ_FRIEND_INVITE_KAKAO : AsyncSocketClass
	{
		public long friendUid;
		
		public sGAME_REQ_FRIEND_INVITE_KAKAO(AsyncSocketErrorEventHandler handler)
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
				
				// A false return from Send is thrown and then reported with code 21316, the same
				// number given to Send.
				if (!client.Send((int)eSERVER_TYPE.SERVER_GAME, start, 21316, stream))
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				
			}
			catch (Exception ex)
			{
				AsyncSocketErrorEventArgs ese = new AsyncSocketErrorEventArgs(21316, ex.ToString(), ex);
				ErrorOccured(ese);
			}
		}
	}
}
