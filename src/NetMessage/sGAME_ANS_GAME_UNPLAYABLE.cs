/*
 * Decodes the short answer to an unplayable request, which holds only an ack byte followed by a
 * ushort error code, read from offset 0. A parse failure is caught and reported through
 * ErrorOccured with this answer's id; it is not passed on to the caller.
 */
namespace NetMessage
{
    using Interface;
    using System;

    public class sGAME_ANS_GAME_UNPLAYABLE : AsyncSocketClass
    {
        public byte ack;
        public ushort err;

        public sGAME_ANS_GAME_UNPLAYABLE(AsyncSocketErrorEventHandler handler)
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
            }
            catch (Exception exception)
            {
                AsyncSocketErrorEventArgs e = new AsyncSocketErrorEventArgs((ushort) eSERVER_GAME_ANS.GAME_ANS_GAME_UNPLAYABLE, exception.ToString(), exception);
                this.ErrorOccured(e);
            }
        }
    }
}
