/*
 * Decodes the item experience check reply: ack, err, an int tournamentId, a byte checkResult and
 * an int experienceType, in that order.
 */
using System;
using Interface;

namespace NetMessage
{
	public class sGAME_ANS_ITEM_EXPERIENCE_CHECK : AsyncSocketClass
	{
		public byte ack;
		public ushort err;
		/// <summary>
		/// Carries the same name and type as the first int the request sends. Here checkResult sits
		/// between the two ints, so the reply layout differs from the request layout.
		/// </summary>
		public int tournamentId;
		public byte checkResult;
		public int experienceType;

		public sGAME_ANS_ITEM_EXPERIENCE_CHECK(AsyncSocketErrorEventHandler handler)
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
				CONVERT_DATA.StreamToInt(ref stream, ref pos, ref tournamentId);
				CONVERT_DATA.StreamToByte(ref stream, ref pos, ref checkResult);
				CONVERT_DATA.StreamToInt(ref stream, ref pos, ref experienceType);
			}
			catch (Exception e)
			{
				AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_ITEM_EXPERIENCE_CHECK, e.ToString(), e);
				ErrorOccured(args);
			}
		}
	}
}
