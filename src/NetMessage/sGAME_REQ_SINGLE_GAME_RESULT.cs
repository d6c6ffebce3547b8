/*
 * Builds and sends the single-game result request. It writes the tournament index, the round
 * index, a 64-entry game key, 18 int scores, 18 bool hole-in-one flags, twelve ushort counters, a
 * mix of int and float shot statistics, the rest-ball count, 10 item entries, two friend AI bytes
 * and 5 long friend uids. All of these go in that order into a cleared 10240-byte buffer through
 * one offset starting at 0, and the final offset is the length passed to Send. Arrays other than
 * singleGameKey are sized by the constructor to match the write loops. Write errors and a false
 * Send result are reported through ErrorOccured.
 */
namespace NetMessage
{
    using Interface;
    using System;

    public class sGAME_REQ_SINGLE_GAME_RESULT : AsyncSocketClass
    {
        public int Tournament_Index;
        public byte RoundIdx;
        /// <summary>
        /// The constructor does not allocate this array. The caller must assign it before sending,
        /// and 64 entries are written from it.
        /// </summary>
        public sbyte[] singleGameKey;
        public int[] score;
        public bool[] holeInOne;
        public ushort rank;
        public ushort powerShotCnt;
        public ushort perfectShotCnt;
        public ushort niceShotCnt;
        public ushort goodShotCnt;
        public ushort obShotCnt;
        public ushort unplayableCnt;
        public ushort fairwayCnt;
        public ushort onGreenCnt;
        public ushort approchCnt;
        public ushort chipinCnt;
        public ushort longPuttingCnt;
        public int GIR;
        public int nearPin;
        public float nearPinDist;
        public int puttingCount;
        public float maxDriveDist;
        public float maxDistancePutting;
        public float maxDistanceChipIn;
        public ushort restBall;
        public EXPENDROUNDUSEITEM[] expendRoundUseItem;
        public byte friendAiCount;
        public byte friendAiRewardCount;
        public long[] friendUid;

        public sGAME_REQ_SINGLE_GAME_RESULT(AsyncSocketErrorEventHandler handler)
        {
            // These are 18 (0x12) per-hole scores, the count the first write loop sends.
            this.score = new int[0x12];
            Array.Clear(this.score, 0, 0x12);
            this.holeInOne = new bool[0x12];
            Array.Clear(this.holeInOne, 0, 0x12);
            // There are 10 item slots, the number written by the item loop. The matching result
            // answer reads 12 entries instead.
            this.expendRoundUseItem = new EXPENDROUNDUSEITEM[10];
            for (int i = 0; i < 10; i++)
            {
                this.expendRoundUseItem[i] = new EXPENDROUNDUSEITEM();
            }
            // All five uid slots are sent every time, so any slot the caller leaves unset goes out
            // as 0.
            this.friendUid = new long[5];
            Array.Clear(this.friendUid, 0, 5);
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
                CONVERT_DATA.MultiSByteToStream(ref stream, ref offset, this.singleGameKey, 64);
                // All 18 scores are written before any of the 18 hole-in-one flags, because they
                // are two separate passes rather than interleaved pairs.
                for (int i = 0; i < 0x12; i++)
                {
                    CONVERT_DATA.IntToStream(ref stream, ref offset, this.score[i]);
                }
                for (int j = 0; j < 0x12; j++)
                {
                    CONVERT_DATA.BoolToStream(ref stream, ref offset, this.holeInOne[j]);
                }
                // Twelve ushort counters follow in fixed order, from rank through longPuttingCnt.
                CONVERT_DATA.UShortToStream(ref stream, ref offset, this.rank);
                CONVERT_DATA.UShortToStream(ref stream, ref offset, this.powerShotCnt);
                CONVERT_DATA.UShortToStream(ref stream, ref offset, this.perfectShotCnt);
                CONVERT_DATA.UShortToStream(ref stream, ref offset, this.niceShotCnt);
                CONVERT_DATA.UShortToStream(ref stream, ref offset, this.goodShotCnt);
                CONVERT_DATA.UShortToStream(ref stream, ref offset, this.obShotCnt);
                CONVERT_DATA.UShortToStream(ref stream, ref offset, this.unplayableCnt);
                CONVERT_DATA.UShortToStream(ref stream, ref offset, this.fairwayCnt);
                CONVERT_DATA.UShortToStream(ref stream, ref offset, this.onGreenCnt);
                CONVERT_DATA.UShortToStream(ref stream, ref offset, this.approchCnt);
                CONVERT_DATA.UShortToStream(ref stream, ref offset, this.chipinCnt);
                CONVERT_DATA.UShortToStream(ref stream, ref offset, this.longPuttingCnt);
                // Int and float statistics are mixed here, so each writer must match its field's
                // type to keep later offsets right.
                CONVERT_DATA.IntToStream(ref stream, ref offset, this.GIR);
                CONVERT_DATA.IntToStream(ref stream, ref offset, this.nearPin);
                CONVERT_DATA.FloatToStream(ref stream, ref offset, this.nearPinDist);
                CONVERT_DATA.IntToStream(ref stream, ref offset, this.puttingCount);
                CONVERT_DATA.FloatToStream(ref stream, ref offset, this.maxDriveDist);
                CONVERT_DATA.FloatToStream(ref stream, ref offset, this.maxDistancePutting);
                CONVERT_DATA.FloatToStream(ref stream, ref offset, this.maxDistanceChipIn);
                CONVERT_DATA.UShortToStream(ref stream, ref offset, this.restBall);
                for (int k = 0; k < 10; k++)
                {
                    // Each item writes itself and advances the shared offset.
                    this.expendRoundUseItem[k].MakeByteStream(ref stream, ref offset);
                }
                CONVERT_DATA.ByteToStream(ref stream, ref offset, this.friendAiCount);
                CONVERT_DATA.ByteToStream(ref stream, ref offset, this.friendAiRewardCount);
                // All five friendUid slots are written even when friendAiCount is smaller.
                for (int m = 0; m < 5; m++)
                {
                    CONVERT_DATA.LongToStream(ref stream, ref offset, this.friendUid[m]);
                }
                // offset now totals every byte written above and becomes the body length. The
                // 10240-byte buffer is the upper bound for it.
                if (!client.Send((ushort) eSERVER_TYPE.SERVER_GAME, offset, (int)eSERVER_GAME_REQ.GAME_REQ_SINGLE_GAME_RESULT, stream))
                {
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            catch (Exception exception)
            {
                AsyncSocketErrorEventArgs e = new AsyncSocketErrorEventArgs((ushort) eSERVER_GAME_REQ.GAME_REQ_SINGLE_GAME_RESULT, exception.ToString(), exception);
                this.ErrorOccured(e);
            }
        }
    }
}
