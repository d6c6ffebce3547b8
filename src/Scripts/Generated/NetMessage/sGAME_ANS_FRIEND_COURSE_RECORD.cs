/*
 * Holds and decodes the friend course-record answer. The constructor allocates a record object for
 * every course slot and registers the error handler. ParseByteStream reads ack, err and uId, then
 * refills each preallocated record in place, so one instance can be reused across answers.
 */
using System;

namespace NetMessage
{
	public class sGAME_ANS_FRIEND_COURSE_RECORD : Interface.AsyncSocketClass	
	{
		public byte ack;
		public UInt16 err;
		public long uId;
		public FRIEND_COURSE_RECORD[] friendCourseRecord;
		public sGAME_ANS_FRIEND_COURSE_RECORD(Interface.AsyncSocketErrorEventHandler handler)
		{
			friendCourseRecord = new FRIEND_COURSE_RECORD[(UInt16)SIZE_DEFINE.MAX_COURSE_COUNT/*15*/];
			for(int i = 0; i < (UInt16)SIZE_DEFINE.MAX_COURSE_COUNT/*15*/; i++)
			{
				friendCourseRecord[i] = new FRIEND_COURSE_RECORD();
			}
			OnError += handler;
		}
		public void ParseByteStream( ref byte[] stream )
		{
			int i = 0;
			try {
				CONVERT_DATA.StreamToByte( ref stream, ref i, ref ack );
				CONVERT_DATA.StreamToUShort( ref stream, ref i, ref err );
				CONVERT_DATA.StreamToLong( ref stream, ref i, ref uId );
				
				// Every slot is read whatever ack or err say. A failure partway leaves the earlier
				// slots holding new data and the later ones holding the previous parse.
				for(int j = 0; j < (UInt16)SIZE_DEFINE.MAX_COURSE_COUNT; j++)
				{
					friendCourseRecord[j].ParseByteStream( ref stream, ref i );
				}
			}
			catch (Exception e) {
				// Read errors are not thrown to the caller; they are wrapped with this answer's id
				// and passed to ErrorOccured.
				Interface.AsyncSocketErrorEventArgs args = new Interface.AsyncSocketErrorEventArgs( (UInt16)eSERVER_GAME_ANS.GAME_ANS_FRIEND_COURSE_RECORD, e.ToString(), e );
				ErrorOccured( args );
			}
		}			
	}
}
