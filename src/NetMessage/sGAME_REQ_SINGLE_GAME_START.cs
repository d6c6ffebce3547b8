/*
 * Sends the single-game start request. It writes Tournament_Index as an int, RoundIdx as a byte
 * and questId as an int, in that order, into a cleared 10240-byte buffer starting at offset 0, and
 * passes the final offset to Send as the body length with the game server type and the start
 * request id. A false return from Send is turned into an exception. That exception and any write
 * error are reported through ErrorOccured under this request's id.
 */
namespace NetMessage
{
    using Interface;
    using System;

    public class sGAME_REQ_SINGLE_GAME_START : AsyncSocketClass
    {
        public int questId;
        public byte RoundIdx;
        public int Tournament_Index;

        public sGAME_REQ_SINGLE_GAME_START(AsyncSocketErrorEventHandler handler)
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
                CONVERT_DATA.IntToStream(ref stream, ref offset, this.Tournament_Index);
                CONVERT_DATA.ByteToStream(ref stream, ref offset, this.RoundIdx);
                // questId comes after RoundIdx. The first two fields follow the same
                // Tournament_Index, RoundIdx order used by the result request.
                CONVERT_DATA.IntToStream(ref stream, ref offset, this.questId);
                if (!client.Send((ushort) eSERVER_TYPE.SERVER_GAME, offset, (int)eSERVER_GAME_REQ.GAME_REQ_SINGLE_GAME_START, stream))
                {
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            catch (Exception exception)
            {
                AsyncSocketErrorEventArgs e = new AsyncSocketErrorEventArgs((ushort) eSERVER_GAME_REQ.GAME_REQ_SINGLE_GAME_START, exception.ToString(), exception);
                this.ErrorOccured(e);
            }
        }
    }
}
