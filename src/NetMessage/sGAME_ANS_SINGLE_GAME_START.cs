/*
 * Decodes the single-game start answer, which is an ack byte, a ushort error code, the nested game
 * info and then nine AI player entries. They are read in sequence from offset 0, with each nested
 * object advancing the shared cursor itself. The nested objects are built once in the constructor
 * and refilled on each parse. Exceptions are reported through ErrorOccured under the start answer
 * id.
 */
namespace NetMessage
{
    using Interface;
    using System;

    public class sGAME_ANS_SINGLE_GAME_START : AsyncSocketClass
    {
        public AIPLAYER[] aiPlayer;
        public byte ack;
        public ushort err;
        public SINGLEGAMEINFO singleGameInfo;

        public sGAME_ANS_SINGLE_GAME_START(AsyncSocketErrorEventHandler handler)
        {
            this.singleGameInfo = new SINGLEGAMEINFO();
            // There are nine AI player slots, created up front so the parse loop can fill each one
            // in place. The count 9 appears in both this constructor and the loop, and the two
            // must agree.
            this.aiPlayer = new AIPLAYER[9];
            for (int i = 0; i < 9; i++)
            {
                this.aiPlayer[i] = new AIPLAYER();
            }
            base.OnError += handler;
        }

        public void ParseByteStream(ref byte[] stream)
        {
            int offset = 0;
            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref this.ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref this.err);
                this.singleGameInfo.ParseByteStream(ref stream, ref offset);
                for (int i = 0; i < 9; i++)
                {
                    this.aiPlayer[i].ParseByteStream(ref stream, ref offset);
                }
            }
            catch (Exception exception)
            {
                AsyncSocketErrorEventArgs e = new AsyncSocketErrorEventArgs((ushort) eSERVER_GAME_ANS.GAME_ANS_SINGLE_GAME_START, exception.ToString(), exception);
                this.ErrorOccured(e);
            }
        }
    }
}
