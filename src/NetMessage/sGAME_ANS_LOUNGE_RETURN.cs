/*
 * Decodes the answer to a lounge-return request. It reads an ack byte, a ushort error code, a
 * lounge number and a close-out byte in that order, using one shared cursor. The read order is the
 * wire layout, so moving any read shifts every value after it. As with the other answers,
 * exceptions go to ErrorOccured tagged with the lounge-return answer id.
 */
namespace NetMessage
{
    using Interface;
    using System;

    public class sGAME_ANS_LOUNGE_RETURN : AsyncSocketClass, I_PARSE_STREAM
    {
        public byte ack;
        public byte closeOut;
        public ushort err;
        public byte loungeNo;

        public sGAME_ANS_LOUNGE_RETURN(AsyncSocketErrorEventHandler handler)
        {
            base.OnError += handler;
        }

        public void ParseByteStream(ref byte[] stream)
        {
            int offset = 0;
            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref this.ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref this.err);
                // loungeNo comes before closeOut on the wire, which is the same order the
                // lounge-return request writes them.
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref this.loungeNo);
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref this.closeOut);
            }
            catch (Exception exception)
            {
                AsyncSocketErrorEventArgs e = new AsyncSocketErrorEventArgs((ushort) eSERVER_GAME_ANS.GAME_ANS_LOUNGE_RETURN, exception.ToString(), exception);
                this.ErrorOccured(e);
            }
        }
    }
}
