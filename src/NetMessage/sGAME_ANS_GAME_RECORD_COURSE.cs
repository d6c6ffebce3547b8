/*
 * Decodes the answer that carries per-course records. It reads an ack byte, a ushort error code
 * and an int course count, then exactly 15 course entries back to back, all sharing one offset
 * that starts at 0. The entries are filled into objects the constructor creates once, so the
 * instance can be parsed again without reallocating. A failed read is reported through
 * ErrorOccured under this answer's id instead of being thrown.
 */
namespace NetMessage
{
    using Interface;
    using System;

    public class sGAME_ANS_GAME_RECORD_COURSE : AsyncSocketClass
    {
        public byte ack;
        public int courseCount;
        public COURSE_RECORD[] gameRecordCourse;
        public ushort err;

        public sGAME_ANS_GAME_RECORD_COURSE(AsyncSocketErrorEventHandler handler)
        {
            // There are fixed at 15 slots because the parse loop below always reads 15 entries,
            // whatever courseCount holds. The two counts must stay equal, or the loop indexes past
            // the array.
            this.gameRecordCourse = new COURSE_RECORD[15];
            for (int i = 0; i < 15; i++)
            {
                this.gameRecordCourse[i] = new COURSE_RECORD();
            }
            base.OnError += handler;
        }

        public void ParseByteStream(ref byte[] stream)
        {
            int offset = 0;
            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref this.ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref this.err);
                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref this.courseCount);
                for (int i = 0; i < 15; i++)
                {
                    this.gameRecordCourse[i].ParseByteStream(ref stream, ref offset);
                }
            }
            catch (Exception exception)
            {
                AsyncSocketErrorEventArgs e = new AsyncSocketErrorEventArgs((ushort) eSERVER_GAME_ANS.GAME_ANS_GAME_RECORD_COURSE, exception.ToString(), exception);
                this.ErrorOccured(e);
            }
        }
    }
}
