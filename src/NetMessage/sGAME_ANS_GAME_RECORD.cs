/*
 * Decodes the server's answer to a game record request by reading, from offset 0 and in this fixed
 * order, an ack byte, a ushort error code and then the nested record, which advances the same
 * cursor. Any exception is caught and passed to ErrorOccured tagged with this answer's id. Fields
 * read before a failure keep their new values, and later ones keep what they held before.
 */
namespace NetMessage
{
    using Interface;
    using System;

    public class sGAME_ANS_GAME_RECORD : AsyncSocketClass
    {
        public byte ack;
        public GAME_RECORD gameRecord;
        public ushort err;

        public sGAME_ANS_GAME_RECORD(AsyncSocketErrorEventHandler handler)
        {
            // The record object is created once here so that every ParseByteStream call fills it
            // in place instead of replacing it.
            this.gameRecord = new GAME_RECORD();
            base.OnError += handler;
        }

        public void ParseByteStream(ref byte[] stream)
        {
            int offset = 0;
            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref this.ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref this.err);
                this.gameRecord.ParseByteStream(ref stream, ref offset);
            }
            catch (Exception exception)
            {
                AsyncSocketErrorEventArgs e = new AsyncSocketErrorEventArgs((ushort) eSERVER_GAME_ANS.GAME_ANS_GAME_RECORD, exception.ToString(), exception);
                this.ErrorOccured(e);
            }
        }
    }
}
