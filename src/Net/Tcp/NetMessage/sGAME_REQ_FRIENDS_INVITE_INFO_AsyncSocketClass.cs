/*
 * Sends the friends invite info request with no payload, so start stays 0 at Send. A false Send
 * result is turned into an exception and reported as code 21321.
 */
using System;

using Interface;

namespace NetMessage
{
	// FRIENDS_INVITE_INFO
	public class sGAME_REQ_FRIENDS_INVITE_INFO : AsyncSocketClass
	{
		public sGAME_REQ_FRIENDS_INVITE_INFO(AsyncSocketErrorEventHandler handler)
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
				if (!client.Send((int)eSERVER_TYPE.SERVER_GAME, start, 21321, stream))
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				
			}
			catch (Exception ex)
			{
				AsyncSocketErrorEventArgs ese = new AsyncSocketErrorEventArgs(21321, ex.ToString(), ex);
				ErrorOccured(ese);
			}
		}
	}
}
