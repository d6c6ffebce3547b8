/*
 * Decodes the friend block list reply: ack, err, a count, then exactly 50 long UIDs read into a
 * fixed array created in the constructor.
 */
using System;
using Interface;

namespace NetMessage
{
	public class sGAME_ANS_FRIEND_BLOCK_LIST : AsyncSocketClass
	{
		public byte ack;
		public ushort err;
		/// <summary>
		/// Taken from the stream as is. The parse loop does not use it, so entries at or beyond
		/// this count are still filled from the stream.
		/// </summary>
		public int blockListCount;
		public long[] blockList;

		public sGAME_ANS_FRIEND_BLOCK_LIST(AsyncSocketErrorEventHandler handler)
		{
			blockList = new long[50]; // ClientUID배열
			Array.Clear(blockList, 0, 50);
			this.OnError += handler;
		}

		public void ParseByteStream(ref byte[] stream)
		{
			int pos = 0;

			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref pos, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref err);
				CONVERT_DATA.StreamToInt(ref stream, ref pos, ref blockListCount);
				// The fixed 50 must match the server's array length, because every later read
				// position depends on how many longs are consumed here.
				for (int i = 0; i < 50; i++)
				{ // ClientUID배열
					CONVERT_DATA.StreamToLong(ref stream, ref pos, ref blockList[i]);
				}
			}
			catch (Exception e)
			{
				AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_FRIEND_BLOCK_LIST, e.ToString(), e);
				ErrorOccured(args);
			}
		}
	}
}
