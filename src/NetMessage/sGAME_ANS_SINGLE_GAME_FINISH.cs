/*
 * Decodes the answer to a single-game finish request. After the usual ack byte and ushort error
 * code it reads the tournament index, the round index, the give-up flag, then level, exp, gMoney,
 * coin and star, and finally the nested drink info. All reads share one cursor that starts at 0,
 * so the order below is the body layout. Failures are caught and reported through ErrorOccured
 * under the finish answer id.
 */
namespace NetMessage
{
    using Interface;
    using System;

    public class sGAME_ANS_SINGLE_GAME_FINISH : AsyncSocketClass
    {
        public byte ack;
        public int coin;
        public DRINKINFO drinkinfo;
        public ushort err;
        public int exp;
        public bool giveUpGame;
        public int gMoney;
        public byte level;
        public byte RoundIdx;
        public int star;
        public int Tournament_Index;

        public sGAME_ANS_SINGLE_GAME_FINISH(AsyncSocketErrorEventHandler handler)
        {
            // This object is allocated once so that ParseByteStream can fill it in place on every
            // call.
            this.drinkinfo = new DRINKINFO();
            base.OnError += handler;
        }

        public void ParseByteStream(ref byte[] stream)
        {
            int offset = 0;
            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref this.ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref this.err);
                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref this.Tournament_Index);
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref this.RoundIdx);
                // The flag is read back as a bool, matching the giveUpGame value the finish
                // request writes with BoolToStream.
                CONVERT_DATA.StreamToBool(ref stream, ref offset, ref this.giveUpGame);
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref this.level);
                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref this.exp);
                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref this.gMoney);
                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref this.coin);
                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref this.star);
                // The drink info parses itself from the shared offset and comes last, after star,
                // so it has to stay at the end.
                this.drinkinfo.ParseByteStream(ref stream, ref offset);
            }
            catch (Exception exception)
            {
                AsyncSocketErrorEventArgs e = new AsyncSocketErrorEventArgs((ushort) eSERVER_GAME_ANS.GAME_ANS_SINGLE_GAME_FINISH, exception.ToString(), exception);
                this.ErrorOccured(e);
            }
        }
    }
}
