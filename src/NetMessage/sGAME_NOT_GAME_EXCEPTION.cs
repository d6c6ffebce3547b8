/*
 * Decodes the game exception notification, which is a single cause byte at offset 0. It has no ack
 * or error prefix. A read failure is caught and reported through ErrorOccured with the exception
 * notification id rather than thrown.
 */
namespace NetMessage
{
    using Interface;
    using System;

    public class sGAME_NOT_GAME_EXCEPTION : AsyncSocketClass, I_PARSE_STREAM
    {
        public byte cause;

        public sGAME_NOT_GAME_EXCEPTION(AsyncSocketErrorEventHandler handler)
        {
            base.OnError += handler;
        }

        public void ParseByteStream(ref byte[] stream)
        {
            int offset = 0;
            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref this.cause);
            }
            catch (Exception exception)
            {
                AsyncSocketErrorEventArgs e = new AsyncSocketErrorEventArgs((ushort) eSERVER_GAME_NOT.GAME_NOT_GAME_EXCEPTION, exception.ToString(), exception);
                this.ErrorOccured(e);
            }
        }
    }
}
