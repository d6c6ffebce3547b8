/*
 * Sends the per-course game record request with an empty body. The cleared 10240-byte buffer goes
 * to Send with length 0, the game server type and the course record request id. When Send returns
 * false, an exception is thrown and caught locally, so the failure is reported through
 * ErrorOccured under this request's id.
 */
namespace NetMessage
{
    using Interface;
    using System;

    public class sGAME_REQ_GAME_RECORD_COURSE : AsyncSocketClass
    {
        public sGAME_REQ_GAME_RECORD_COURSE(AsyncSocketErrorEventHandler handler)
        {
            base.OnError += handler;
        }

        public void MakeByteStream(CClient client)
        {
            byte[] stream = new byte[10240];
            int length = 0;
            Array.Clear(stream, 0, 10240);
            try
            {
                // The zero length tells Send that the buffer carries no payload for this request.
                if (!client.Send((ushort) eSERVER_TYPE.SERVER_GAME, length, (int)eSERVER_GAME_REQ.GAME_REQ_GAME_RECORD_COURSE, stream))
                {
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            catch (Exception exception)
            {
                AsyncSocketErrorEventArgs e = new AsyncSocketErrorEventArgs((ushort) eSERVER_GAME_REQ.GAME_REQ_GAME_RECORD_COURSE, exception.ToString(), exception);
                this.ErrorOccured(e);
            }
        }
    }
}
