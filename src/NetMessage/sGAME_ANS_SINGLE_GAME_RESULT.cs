/*
 * Decodes the single-game result answer. After the ack byte and error code it reads the tournament
 * id, the round index and rank, then 18 per-hole scores. It then reads the int exp, gp and chip
 * totals, three ushort convention rewards, four bonus bytes and a signed short playPoint, and
 * finally 12 item entries. The score array and item objects are created once by the constructor
 * and overwritten in place on each parse, all from one cursor starting at 0. Errors are reported
 * through ErrorOccured with the result answer id.
 */
namespace NetMessage
{
    using Interface;
    using System;

    public class sGAME_ANS_SINGLE_GAME_RESULT : AsyncSocketClass
    {
        public byte ack;
        public int chip;
        public byte bonusExpandCnt;
        public byte bonusExpandType;
        public ushort conventionChip;
        public ushort conventionExp;
        public ushort conventionGp;
        public byte bonusxInTime;
        public byte bonusxTimeOut;
        public int exp;
        public int gp;
        public ushort err;
        public short playPoint;
        public ushort rank;
        public EXPENDROUNDUSEITEM[] restUseItem;
        public byte roundIdx;
        public int[] score;
        public int tournamentId;

        public sGAME_ANS_SINGLE_GAME_RESULT(AsyncSocketErrorEventHandler handler)
        {
            // These are 18 (0x12) per-hole score slots, the count the parse loop reads. They are
            // cleared so that unread slots show zero on first use.
            this.score = new int[0x12];
            Array.Clear(this.score, 0, 0x12);
            // This answer carries 12 item entries, while the result request writes 10. Each side's
            // array length must match its own loop.
            this.restUseItem = new EXPENDROUNDUSEITEM[12];
            for (int i = 0; i < 12; i++)
            {
                this.restUseItem[i] = new EXPENDROUNDUSEITEM();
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
                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref this.tournamentId);
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref this.roundIdx);
                CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref this.rank);
                // There is one int score per hole, 18 in all, and they sit right after rank.
                for (int i = 0; i < 0x12; i++)
                {
                    CONVERT_DATA.StreamToInt(ref stream, ref offset, ref this.score[i]);
                }
                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref this.exp);
                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref this.gp);
                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref this.chip);
                // The convention rewards are ushorts, narrower than the int exp, gp and chip just
                // before them. Each reader has to match its field's type, or the following offsets
                // drift.
                CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref this.conventionExp);
                CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref this.conventionGp);
                CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref this.conventionChip);
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref this.bonusxInTime);
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref this.bonusxTimeOut);
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref this.bonusExpandType);
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref this.bonusExpandCnt);
                // Here playPoint is a signed short, unlike the double playPoint in the game result
                // notification.
                CONVERT_DATA.StreamToShort(ref stream, ref offset, ref this.playPoint);
                for (int j = 0; j < 12; j++)
                {
                    // Each item parses itself and advances the shared offset. The 12 entries sit
                    // back to back at the end of the body.
                    this.restUseItem[j].ParseByteStream(ref stream, ref offset);
                }
            }
            catch (Exception exception)
            {
                AsyncSocketErrorEventArgs e = new AsyncSocketErrorEventArgs((ushort) eSERVER_GAME_ANS.GAME_ANS_SINGLE_GAME_RESULT, exception.ToString(), exception);
                this.ErrorOccured(e);
            }
        }
    }
}
