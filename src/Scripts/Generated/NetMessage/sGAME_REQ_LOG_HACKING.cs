/*
 * Sends a request with an empty body: nothing is written, so offset i stays 0 when Send is called.
 * A false return is reported through ErrorOccured with this request's id.
 */
using System;

namespace NetMessage
{
	/// <summary>
	/// 해킹 로그 남기기
	/// </summary>
	public class sGAME_REQ_LOG_HACKING : Interface.AsyncSocketClass	
	{
		public sGAME_REQ_LOG_HACKING(Interface.AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		public void MakeByteStream(Interface.CClient client)
		{
			byte[] body = new byte[(UInt16)SIZE_DEFINE.MAX_PACKET_SIZE/*10240*/];
			int i = 0;

			Array.Clear(body,0,(UInt16)SIZE_DEFINE.MAX_PACKET_SIZE/*10240*/);
			try {

				// Only the request id identifies this message; the zero length means none of the
				// buffer's bytes carry data.
				if ( !client.Send( (UInt16)eSERVER_TYPE.SERVER_GAME, i, (UInt16)eSERVER_GAME_REQ.GAME_REQ_LOG_HACKING, body ) ) {
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				}
				
			} catch (Exception e) {
				Interface.AsyncSocketErrorEventArgs args = new Interface.AsyncSocketErrorEventArgs( (UInt16)eSERVER_GAME_REQ.GAME_REQ_LOG_HACKING, e.ToString(), e );
				ErrorOccured( args );
			}
		}
	}
}
