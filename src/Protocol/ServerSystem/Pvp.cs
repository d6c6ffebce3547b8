/*
 * Parses a player's PVP record: four int counters followed by two byte reward counters, read in
 * that order from the caller's position.
 */
namespace NetMessage
{
    //PVP 기록 정보
    public class PVP_INFO
    {
        public int totalWin;	//	총승리
        public int totalLose;	//	총패배
        public int bestWinningStreak;	//	최고 연승
        public int currentWinningStreak;	//	현재 연승
        public byte winRewardCount;	//	승리보상
        public byte blockRewardCount;	//	방패보상

        public PVP_INFO()
        {

        }
        //Byte --> Data
        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref totalWin);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref totalLose);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref bestWinningStreak);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref currentWinningStreak);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref winRewardCount);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref blockRewardCount);
        }
    }
}
