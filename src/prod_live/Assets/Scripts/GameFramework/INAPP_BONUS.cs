/*
 * Parses the in-app bonus answer on its own instead of through AnswerParser: ack, err, then
 * buyCount, read in that order from the start of the stream.
 */
using UnityEngine;
using Interface;
using System;

namespace NetMessage
{
	public class sGAME_ANS_INAPP_BONUS_INFO : AsyncSocketClass 
	{ 
		public byte ack = 0;
		public ushort err = 0;
		public int buyCount = 0;

		public sGAME_ANS_INAPP_BONUS_INFO( AsyncSocketErrorEventHandler handler ) 
		{
			base.OnError += handler;
		}

		public void ParseByteStream( ref byte[] stream )
		{
			int pos = 0;

			try
			{
				CONVERT_DATA.StreamToByte( ref stream, ref pos, ref ack );
				CONVERT_DATA.StreamToUShort( ref stream, ref pos, ref err);
				CONVERT_DATA.StreamToInt( ref stream, ref pos, ref buyCount);
			}
			catch (Exception fail)
			{
				// A failure is raised to the handler added in the constructor, tagged with a fixed
				// numeric id.
				AsyncSocketErrorEventArgs e = new AsyncSocketErrorEventArgs( 22387, fail.ToString(), fail );
				ErrorOccured( e );
				return;
			}
			return;
		}

	}
}
