/*
 * Decodes the reply giving a play count for the friend invite mode: ack, err, a byte index and a
 * ushort cnt.
 */
using System;
using Interface;

namespace NetMessage
{
	public class sGAME_ANS_FRIEND_INVITE_MODE_PLAY_CNT : AsyncSocketClass
	{
		public byte ack;
		public ushort err;
		public byte index;
		public ushort cnt;

		public sGAME_ANS_FRIEND_INVITE_MODE_PLAY_CNT(AsyncSocketErrorEventHandler handler)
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
				CONVERT_DATA.StreamToByte(ref stream, ref pos, ref index);
				// cnt is unsigned 16-bit, so it holds 0 to 65535. index must be read before cnt
				// because both share the advancing position.
				CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref cnt);
			}
			catch (Exception e)
			{
				AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_FRIEND_INVITE_MODE_PLAY_CNT, e.ToString(), e);
				ErrorOccured(args);
			}
		}
	}
}
