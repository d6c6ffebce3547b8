/*
 * Parses one in-game announcement entry from the caller's position. It reads an 18-char login id,
 * the level, a long uid, a type, three int indexes, and finally an unsigned announcement key.
 */
namespace NetMessage
{
    //어드민 인게임 공지 정보
    public class ANNOUNCE_INFO
    {
        public char[] loginId; //[18]
        public int level;
        public long uid;
        public int type;
        public int index1;
        public int index2;
        public int index3;
        public uint announceKey;
        public ANNOUNCE_INFO()
        {
            loginId = new char[18];
            System.Array.Clear(loginId, 0, 18);
        }
        //Byte --> Data
        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToChar(ref stream, ref pos, ref loginId, 18);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref level);
            CONVERT_DATA.StreamToLong(ref stream, ref pos, ref uid);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref type);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref index1);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref index2);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref index3);
            CONVERT_DATA.StreamToUInt(ref stream, ref pos, ref announceKey);
        }
    }
}
