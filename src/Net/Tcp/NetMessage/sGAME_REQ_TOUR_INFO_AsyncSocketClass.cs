/*
 * Sends the tour info request whose one-byte payload is version, read from the field when
 * MakeByteStream runs.
 */
using System;

using Interface;

namespace NetMessage
{
	// sGAME_REQ_TOUR_INFO
	public class sGAME_REQ_TOUR_INFO : AsyncSocketClass
	{
		public Byte version;
		
		public sGAME_REQ_TOUR_INFO(AsyncSocketErrorEventHandler handler)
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
				CONVERT_DATA.ByteToStream(ref stream, ref start, version);
				// start covers the single written byte here. A failed Send is thrown, caught just
				// below and reported as code 21331.
				if (!client.Send((int)eSERVER_TYPE.SERVER_GAME, start, 21331, stream))
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				
			}
			catch (Exception ex)
			{
				AsyncSocketErrorEventArgs ese = new AsyncSocketErrorEventArgs(21331, ex.ToString(), ex);
				ErrorOccured(ese);
			}
		}
	}
} // namespace
