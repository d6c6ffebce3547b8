/*
 * Decodes the player-close notification, whose body is only a ushort unique id read at offset 0.
 * It exposes the same ParseByteStream signature as the I_PARSE_STREAM classes but does not declare
 * that interface. Read errors are reported through ErrorOccured.
 */
namespace NetMessage
{
    using Interface;
    using System;

    public class sGAME_NOT_PLAYERCLOSE : AsyncSocketClass
    {
        public ushort uniqueId;

        public sGAME_NOT_PLAYERCLOSE(AsyncSocketErrorEventHandler handler)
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
                AsyncSocketErrorEventArgs e = new AsyncSocketErrorEventArgs((ushort) eSERVER_GAME_NOT.GAME_NOT_PLAYERCLOSE, exception.ToString(), exception);
                this.ErrorOccured(e);
            }
        }
    }
}
