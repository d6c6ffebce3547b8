/*
 * Decodes a server notification that a trophy was gained. Unlike the replies, it has no ack or
 * err, so the payload starts directly with the int trophyId, followed by a DBTIMESTAMP that parses
 * itself.
 */
using System;
using Interface;

namespace NetMessage
{
	public class sGAME_NOT_GAIN_TROPHY : AsyncSocketClass
	{
		public int trophyId;
		public DBTIMESTAMP firstGainTime;
		public sGAME_NOT_GAIN_TROPHY(AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
			firstGainTime = new DBTIMESTAMP();
		}

		public void ParseByteStream(ref byte[] stream)
		{
			int pos = 0;

			try
			{
				CONVERT_DATA.StreamToInt(ref stream, ref pos, ref trophyId);
				firstGainTime.ParseByteStream(ref stream, ref pos);
			}
			catch (Exception e)
			{
				// Errors are tagged with the notification id from eSERVER_GAME_NOT, not a reply
				// id.
				AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_NOT.GAME_NOT_GAIN_TROPHY, e.ToString(), e);
				ErrorOccured(args);
			}
		}
	}
}
