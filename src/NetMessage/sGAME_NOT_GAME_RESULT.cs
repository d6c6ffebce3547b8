/*
 * Decodes the game result notification. The header holds a tournament id and four count bytes.
 * Next comes one player's result block, stored in the nested _DATA object. Trailing fields cover
 * drink use, star use, the start hole and a world-rank round id. All reads share one offset that
 * starts at 0, so the sequence below is the wire layout, and inserting or moving a read shifts
 * every later value. The _DATA instance and its arrays are built once and overwritten in place on
 * each parse. Errors go to ErrorOccured under the result notification id.
 */
namespace NetMessage
{
    using Interface;
    using System;

    public class sGAME_NOT_GAME_RESULT : AsyncSocketClass, I_PARSE_STREAM
    {
        public byte count;
        public byte courseIdx;
        public int tournamentId;
        /// <summary>
        /// ParseByteStream reads exactly one result block into this object, whatever count or
        /// resultPlayerCount hold.
        /// </summary>
        public _DATA data;
        public byte resultPlayerCount;
        public byte startHoleIndex;
        public ushort useDrink;
        public int useStar;
        public byte vipPlayerCnt;
        public int worldRankRoundId;

        public sGAME_NOT_GAME_RESULT(AsyncSocketErrorEventHandler handler)
        {
            this.data = new _DATA();
            base.OnError += handler;
        }

        public void ParseByteStream(ref byte[] stream)
        {
            int offset = 0;
            try
            {
                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref this.tournamentId);
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref this.vipPlayerCnt);
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref this.courseIdx);
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref this.resultPlayerCount);
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref this.count);
                // loginId is read as exactly 18 chars into the array that _DATA's constructor
                // sizes to 18. The two lengths must agree.
                CONVERT_DATA.StreamToChar(ref stream, ref offset, ref this.data.loginId, 18);
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref this.data.rank);
                // totalScore is read as a signed byte, so it can hold negative totals.
                CONVERT_DATA.StreamToSByte(ref stream, ref offset, ref this.data.totalScore);
                CONVERT_DATA.StreamToDouble(ref stream, ref offset, ref this.data.playPoint);
                // There are 18 (0x12) hole entries, and each one parses itself and moves the
                // shared offset forward.
                for (int i = 0; i < 0x12; i++)
                {
                    this.data.holeScores[i].ParseByteStream(ref stream, ref offset);
                }
                // Exactly 3 bytes are read here, filling the 3-element pvpRoundResult array.
                CONVERT_DATA.StreamToMultiByte(ref stream, ref offset, ref this.data.pvpRoundResult, 3);
                // Nine int reward fields follow, running from baseResultExp to
                // originalCoinConpensation, and after them come three ushort convention values.
                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref this.data.baseResultExp);
                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref this.data.eventResultExp);
                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref this.data.bonusResultExp);
                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref this.data.baseGpCompensation);
                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref this.data.eventGpCompensation);
                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref this.data.bonusGpConpensation);
                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref this.data.coinConpensation);
                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref this.data.bonusChipConpensation);
                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref this.data.originalCoinConpensation);
                CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref this.data.conventionExp);
                CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref this.data.conventionGp);
                CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref this.data.conventionChip);
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref this.data.bonusxInTime);
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref this.data.bonusxTimeOut);
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref this.data.bonusExpandType);
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref this.data.bonusExpandCnt);
                // From here on the fields belong to the outer message, not to _DATA, but they
                // still follow on the same stream after the bonus bytes.
                CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref this.useDrink);
                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref this.useStar);
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref this.startHoleIndex);
                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref this.worldRankRoundId);
            }
            catch (Exception exception)
            {
                AsyncSocketErrorEventArgs e = new AsyncSocketErrorEventArgs((ushort) eSERVER_GAME_NOT.GAME_NOT_GAME_RESULT, exception.ToString(), exception);
                this.ErrorOccured(e);
            }
        }

        /// <summary>
        /// Holds one player's result block. The constructor sizes loginId to 18 chars, holeScores
        /// to 18 objects and pvpRoundResult to 3 bytes, which are exactly the counts
        /// ParseByteStream reads into them.
        /// </summary>
        public class _DATA
        {
            public HOLE_SCORE_INFO[] holeScores;
            public char[] loginId;
            public byte rank;
            public sbyte totalScore;

            public _DATA()
            {
                this.loginId = new char[18];
                this.holeScores = new HOLE_SCORE_INFO[0x12];
                for (int i = 0; i < 0x12; i++)
                {
                    this.holeScores[i] = new HOLE_SCORE_INFO();
                }
                this.pvpRoundResult = new byte[3];
                // Only the char and byte arrays are cleared, because every holeScores slot has
                // just been given a new object above.
                Array.Clear(this.loginId, 0, 18);
                Array.Clear(this.pvpRoundResult, 0, 3);
            }

            public byte bonusExpandCnt;

            public byte bonusExpandType;

            public int bonusGpConpensation;

            public byte bonusxInTime;

            public byte bonusxTimeOut;

            public int baseGpCompensation;

            public int baseResultExp;

            public int bonusChipConpensation;

            public int bonusResultExp;

            public int coinConpensation;

            public ushort conventionChip;

            public ushort conventionExp;

            public ushort conventionGp;

            public int eventGpCompensation;

            public int eventResultExp;

            public int originalCoinConpensation;

            public double playPoint;

            public byte[] pvpRoundResult;
        }
    }
}
