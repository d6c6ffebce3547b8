/*
 * Decodes the reply to a dormant reward request, which carries only ack and err. Any exception
 * during the two reads is passed to ErrorOccured with the GAME_ANS_DORMANT_REWARD id, so the
 * handler can tell which message failed.
 */
using System;
using Interface;

namespace NetMessage
{
	public class sGAME_ANS_DORMANT_REWARD : AsyncSocketClass
	{
		public byte ack;
		public ushort err;

		public sGAME_ANS_DORMANT_REWARD(AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
		}

		public void ParseByteStream(ref byte[] stream)
		{
			int pos = 0;

			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref pos, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref err);
			}
			catch (Exception e)
			{
				AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_DORMANT_REWARD, e.ToString(), e);
				ErrorOccured(args);
			}
		}
	}
}
