/*
 * Sends the single-game finish request, whose body is one bool, giveUpGame, written with
 * BoolToStream at offset 0 into a cleared 10240-byte buffer. The resulting offset is the body
 * length given to Send with the game server type. A false return from Send is turned into an
 * exception and, like any write error, reported through ErrorOccured with the finish request id.
 */
namespace NetMessage
{
    using Interface;
    using System;

    public class sGAME_REQ_SINGLE_GAME_FINISH : AsyncSocketClass
    {
        public bool giveUpGame;

        public sGAME_REQ_SINGLE_GAME_FINISH(AsyncSocketErrorEventHandler handler)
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
                CONVERT_DATA.BoolToStream(ref stream, ref offset, this.giveUpGame);
                if (!client.Send((ushort) eSERVER_TYPE.SERVER_GAME, offset, (int) 0x530f, stream))
                {
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            catch (Exception exception)
            {
                AsyncSocketErrorEventArgs e = new AsyncSocketErrorEventArgs((ushort) eSERVER_GAME_REQ.GAME_REQ_SINGLE_GAME_FINISH, exception.ToString(), exception);
                this.ErrorOccured(e);
            }
        }
    }
}
