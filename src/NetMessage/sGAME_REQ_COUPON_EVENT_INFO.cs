/*
 * Sends the coupon event info request with an empty payload; pos stays 0, so Send receives a zero
 * length. Failures, including Send returning false, go to ErrorOccured with the request id instead
 * of reaching the caller.
 */
using System;
using Interface;

namespace NetMessage
{
	public class sGAME_REQ_COUPON_EVENT_INFO : AsyncSocketClass
	{
		public sGAME_REQ_COUPON_EVENT_INFO(AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
		}

		public void MakeByteStream(CClient client)
		{
			byte[] stream = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
			int pos = 0;
			Array.Clear(stream, 0, SIZE_DEFINE.MAX_PACKET_SIZE);

			try
			{
				if (!client.Send((int)eSERVER_TYPE.SERVER_GAME, pos, (int)eSERVER_GAME_REQ.GAME_REQ_COUPON_EVENT_INFO, stream))
				{
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				}
			}
			catch (Exception e)
			{
				AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_COUPON_EVENT_INFO, e.ToString(), e);
				ErrorOccured(args);
			}
		}
	}
}
