/*
 * Sends the tourney result request with no payload, so start remains 0 when passed to Send. A
 * false Send result is reported as code 21333.
 */
using System;

using Interface;

namespace NetMessage
{
	// sGAME_REQ_TOUR_TOURNEY_RESULT
	public class sGAME_REQ_TOUR_TOURNEY_RESULT : AsyncSocketClass
	{
		public sGAME_REQ_TOUR_TOURNEY_RESULT(AsyncSocketErrorEventHandler handler)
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
				if (!client.Send((int)eSERVER_TYPE.SERVER_GAME, start, 21333, stream))
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				
			}
			catch (Exception ex)
			{
				AsyncSocketErrorEventArgs ese = new AsyncSocketErrorEventArgs(21333, ex.ToString(), ex);
				ErrorOccured(ese);
			}
		}
	}
}
