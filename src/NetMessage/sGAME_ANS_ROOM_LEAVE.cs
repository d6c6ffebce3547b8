/*
 * Decodes the room-leave answer, which is an ack byte, a ushort error code and a lounge number
 * read one after another from offset 0. It implements I_PARSE_STREAM. Exceptions from the readers
 * are caught and reported through ErrorOccured with the room-leave answer id.
 */
namespace NetMessage
{
    using Interface;
    using System;

    public class sGAME_ANS_ROOM_LEAVE : AsyncSocketClass, I_PARSE_STREAM
    {
        public byte ack;
        public ushort err;
        public byte loungeNo;

        public sGAME_ANS_ROOM_LEAVE(AsyncSocketErrorEventHandler handler)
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
                // This is the same single-byte lounge number that the room-leave request sends.
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref this.loungeNo);
            }
            catch (Exception exception)
            {
                AsyncSocketErrorEventArgs e = new AsyncSocketErrorEventArgs((ushort) eSERVER_GAME_ANS.GAME_ANS_ROOM_LEAVE, exception.ToString(), exception);
                this.ErrorOccured(e);
            }
        }
    }
}
