/*
 * Decodes the unplayable notification. It reads a ushort unique id, a signed short score and the
 * ball destination's x, y and z as three doubles, in that order from offset 0. After the id, the
 * layout is the same as the body of the unplayable request. A read failure is caught and reported
 * through ErrorOccured with the unplayable notification id.
 */
namespace NetMessage
{
    using Interface;
    using System;

    public class sGAME_NOT_GAME_UNPLAYABLE : AsyncSocketClass
    {
        public double balldstx;
        public double balldsty;
        public double balldstz;
        public short score;
        public ushort uniqueId;

        public sGAME_NOT_GAME_UNPLAYABLE(AsyncSocketErrorEventHandler handler)
        {
            base.OnError += handler;
        }

        public void ParseByteStream(ref byte[] stream)
        {
            int offset = 0;
            try
            {
                CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref this.uniqueId);
                CONVERT_DATA.StreamToShort(ref stream, ref offset, ref this.score);
                CONVERT_DATA.StreamToDouble(ref stream, ref offset, ref this.balldstx);
                CONVERT_DATA.StreamToDouble(ref stream, ref offset, ref this.balldsty);
                // The three coordinates are read as doubles in x, y, z order, the same order the
                // request writes them.
                CONVERT_DATA.StreamToDouble(ref stream, ref offset, ref this.balldstz);
            }
            catch (Exception exception)
            {
                AsyncSocketErrorEventArgs e = new AsyncSocketErrorEventArgs((ushort) eSERVER_GAME_NOT.GAME_NOT_GAME_UNPLAYABLE, exception.ToString(), exception);
                this.ErrorOccured(e);
            }
        }
    }
}
