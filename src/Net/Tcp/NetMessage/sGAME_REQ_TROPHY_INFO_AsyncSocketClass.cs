/*
 * Sends the trophy info request with an empty payload, start staying 0 at Send. A false Send
 * result is reported through the handler as code 21335.
 */
using System;

using Interface;

namespace NetMessage
{
	// sGAME_REQ_TROPHY_INFO
	public class sGAME_REQ_TROPHY_INFO : AsyncSocketClass
	{
		public sGAME_REQ_TROPHY_INFO(AsyncSocketErrorEventHandler handler)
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
				if (!client.Send((int)eSERVER_TYPE.SERVER_GAME, start, 21335, stream))
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				
			}
			catch (Exception ex)
			{
				AsyncSocketErrorEventArgs ese = new AsyncSocketErrorEventArgs(21335, ex.ToString(), ex);
				ErrorOccured(ese);
			}
		}
	}
}
