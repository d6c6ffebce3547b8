/*
 * Decodes the cut-off notification, whose body is only a ushort unique id read at offset 0. Unlike
 * the answer messages it has no ack or error code in front. A failure is reported through
 * ErrorOccured under the cut-off notification id.
 */
namespace NetMessage
{
    using Interface;
    using System;

    public class sGAME_NOT_GAME_CUTOFF : AsyncSocketClass, I_PARSE_STREAM
    {
        public ushort uniqueId;

        public sGAME_NOT_GAME_CUTOFF(AsyncSocketErrorEventHandler handler)
        {
            base.OnError += handler;
        }

        public void ParseByteStream(ref byte[] stream)
        {
            int offset = 0;
            try
            {
                CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref this.uniqueId);
            }
            catch (Exception exception)
            {
                AsyncSocketErrorEventArgs e = new AsyncSocketErrorEventArgs((ushort) eSERVER_GAME_NOT.GAME_NOT_GAME_CUTOFF, exception.ToString(), exception);
                this.ErrorOccured(e);
            }
        }
    }
}
