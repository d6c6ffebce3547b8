/*
 * Decodes the reply to a course record update. After ack and err, the COURSE_RECORD created in the
 * constructor parses its own fields from the shared position, so its layout must match what the
 * server sends after err.
 */
using System;
using Interface;

namespace NetMessage
{
	public class sGAME_ANS_GAME_RECORD_COURSE_UPDATE : AsyncSocketClass
	{
		public byte ack;
		public ushort err;
		public COURSE_RECORD gameRecordCourse;

		public sGAME_ANS_GAME_RECORD_COURSE_UPDATE(AsyncSocketErrorEventHandler handler)
		{
			this.gameRecordCourse = new COURSE_RECORD();
			this.OnError += handler;
		}

		public void ParseByteStream(ref byte[] stream)
		{
			int pos = 0;

			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref pos, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref err);
				gameRecordCourse.ParseByteStream(ref stream, ref pos);
			}
			catch (Exception e)
			{
				AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_GAME_RECORD_COURSE_UPDATE, e.ToString(), e);
				ErrorOccured(args);
			}
		}
	}
}
