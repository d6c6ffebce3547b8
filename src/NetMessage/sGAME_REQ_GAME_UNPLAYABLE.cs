/*
 * Builds and sends the unplayable request. It writes score as a short, then the ball destination's
 * x, y and z as doubles, into a cleared 10240-byte buffer starting at offset 0. The final offset
 * is the body length given to Send, together with the game server type and the unplayable request
 * id. A write error, or Send returning false, is reported through ErrorOccured with this request's
 * id.
 */
namespace NetMessage
{
    using Interface;
    using System;

    public class sGAME_REQ_GAME_UNPLAYABLE : AsyncSocketClass
    {
        public double balldstx;
        public double balldsty;
        public double balldstz;
        public short score;

        public sGAME_REQ_GAME_UNPLAYABLE(AsyncSocketErrorEventHandler handler)
        {
            base.OnError += handler;
        }

        public void MakeByteStream(CClient client)
        {
            byte[] stream = new byte[10240];
            int offset = 0;
            Array.Clear(stream, 0, 10240);
            try
            {
                // No unique id is written. The body starts directly at score, whereas the matching
                // notification puts an id in front of it.
                CONVERT_DATA.ShortToStream(ref stream, ref offset, this.score);
                CONVERT_DATA.DoubleToStream(ref stream, ref offset, this.balldstx);
                CONVERT_DATA.DoubleToStream(ref stream, ref offset, this.balldsty);
                CONVERT_DATA.DoubleToStream(ref stream, ref offset, this.balldstz);
                // At this point offset equals the bytes written for score and the three doubles,
                // and it is passed on as the body length.
                if (!client.Send((ushort) eSERVER_TYPE.SERVER_GAME, offset, (int)eSERVER_GAME_REQ.GAME_REQ_GAME_UNPLAYABLE, stream))
                {
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            catch (Exception exception)
            {
                AsyncSocketErrorEventArgs e = new AsyncSocketErrorEventArgs((ushort) eSERVER_GAME_REQ.GAME_REQ_GAME_UNPLAYABLE, exception.ToString(), exception);
                this.ErrorOccured(e);
            }
        }
    }
}
