/*
 * Decodes the reply to a game record update in the same shape as the course record reply, with a
 * GAME_RECORD member parsing itself after ack and err.
 */
using System;
using Interface;

namespace NetMessage
{
	public class sGAME_ANS_GAME_RECORD_UPDATE : AsyncSocketClass
	{
		public byte ack;
		public ushort err;
		public GAME_RECORD gameRecord;

		public sGAME_ANS_GAME_RECORD_UPDATE(AsyncSocketErrorEventHandler handler)
		{
			// Created once, so every parse reuses and overwrites the same GAME_RECORD object.
			this.gameRecord = new GAME_RECORD();
			this.OnError += handler;
		}

		public void ParseByteStream(ref byte[] stream)
		{
			int pos = 0;

			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref pos, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref err);
				gameRecord.ParseByteStream(ref stream, ref pos);
			}
			catch (Exception e)
			{
				AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_GAME_RECORD_UPDATE, e.ToString(), e);
				ErrorOccured(args);
			}
		}
	}
}
