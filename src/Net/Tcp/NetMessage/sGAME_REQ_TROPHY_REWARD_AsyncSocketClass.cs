/*
 * Sends a trophy reward request whose only payload is the Int32 trophyId, read from the field when
 * MakeByteStream runs.
 */
using System;

using Interface;

namespace NetMessage
{
	// sGAME_REQ_TROPHY_REWARD
	public class sGAME_REQ_TROPHY_REWARD : AsyncSocketClass
	{
		public Int32 trophyId;
		
		public sGAME_REQ_TROPHY_REWARD(AsyncSocketErrorEventHandler handler)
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
				CONVERT_DATA.IntToStream(ref stream, ref start, trophyId);
				// start ends after the written Int32 and is passed to Send. A false result throws
				// and is reported as code 21336.
				if (!client.Send((int)eSERVER_TYPE.SERVER_GAME, start, 21336, stream))
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				
			}
			catch (Exception ex)
			{
				AsyncSocketErrorEventArgs ese = new AsyncSocketErrorEventArgs(21336, ex.ToString(), ex);
				ErrorOccured(ese);
			}
		}
	}
}
