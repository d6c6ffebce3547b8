/*
 * Parses attached-item and mail records. CACHEMAILINFO is the full mail form: after its header and
 * fixed-count character blocks, it parses two timestamps and then hands the same position to a
 * nested ATTACHITEMINFO, whose fields follow on directly. TINYMAILINFO keeps the header but leaves
 * out the sender and content, and ends with one attach byte in place of the item record.
 */
namespace NetMessage
{
    //아이템 정보(얻은 아이템 노출할때)
    public class ATTACHITEMINFO
    {
        public byte attachType;//자료형
        public int attachCount; //'+' or '0' 
        public long itemUniqueId;
        public ushort itemId;
        public short[] abt; //[4]
        public byte itemrank;
        public byte enchantRank;
        public byte enchantRankMax;
        public byte enchantTryCount;
        public byte enchantTryCountMax;
        public short period; // 기간제
        /// <summary>
        /// Private, so only ParseByteStream fills it. Code outside this class cannot read the
        /// expiry that the parse stores here.
        /// </summary>
        private DBTIMESTAMP validDate; 	// 만료 일시

        /// <summary>
        /// abt gets 4 slots to match the parse loop, and validDate is created so that its nested
        /// parse has an object to fill.
        /// </summary>
        public ATTACHITEMINFO()
        {
            abt = new short[4];
            System.Array.Clear(abt, 0, 4);
            validDate = new DBTIMESTAMP();
        }

        //Byte --> Data
        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref attachType);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref attachCount);
            CONVERT_DATA.StreamToLong(ref stream, ref pos, ref itemUniqueId);
            CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref itemId);
            for (int i = 0; i < 4; ++i)
            {
                CONVERT_DATA.StreamToShort(ref stream, ref pos, ref abt[i]);
            }
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref itemrank);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref enchantRank);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref enchantRankMax);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref enchantTryCount);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref enchantTryCountMax);
            CONVERT_DATA.StreamToShort(ref stream, ref pos, ref period);
            validDate.ParseByteStream(ref stream, ref pos);
        }
    }
    /* 첨부아이템 메일 리스트 정보 */
    public class CACHEMAILINFO
    {
        /// <summary>
        /// Read with StreamToDouble, so the id keeps a floating-point type in the stream; declaring
        /// it as another numeric type would change how every later field lines up.
        /// </summary>
        public double mailUniqueId;// 메일 고유id
        public byte mailType; // 메일타입
        public char[] loginId; // [18] 로그인아이디 - 보낸이
        public char[] content;// [200] 편지내용
        public byte read; // 읽은여부
        public short storePeriod; // 보관기간
        public DBTIMESTAMP validDate; 	// 만료 일시
        public DBTIMESTAMP sendDate; 	// 발송 일시
        public ATTACHITEMINFO attachItemInfo;// 첨부 아이템 정보

        /// <summary>
        /// Both character blocks, both timestamps and the attached item are created here because
        /// ParseByteStream fills all of them in place.
        /// </summary>
        public CACHEMAILINFO()
        {
            loginId = new char[18];
            System.Array.Clear(loginId, 0, 18);
            content = new char[200];
            System.Array.Clear(content, 0, 200);
            validDate = new DBTIMESTAMP();
            sendDate = new DBTIMESTAMP();
            attachItemInfo = new ATTACHITEMINFO();
        }
        //Byte --> Data
        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToDouble(ref stream, ref pos, ref mailUniqueId);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref mailType);
            CONVERT_DATA.StreamToChar(ref stream, ref pos, ref loginId, 18);
            CONVERT_DATA.StreamToChar(ref stream, ref pos, ref content, 200);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref read);
            CONVERT_DATA.StreamToShort(ref stream, ref pos, ref storePeriod);
            validDate.ParseByteStream(ref stream, ref pos);
            sendDate.ParseByteStream(ref stream, ref pos);
            attachItemInfo.ParseByteStream(ref stream, ref pos);
        }
    }
    //메일 요약 정보
    public class TINYMAILINFO
    {
        public double mailUniqueId;// 메일 고유id
        public byte mailType; // 메일타입
        public byte read; // 읽은여부
        public short storePeriod; // 보관기간
        public DBTIMESTAMP validDate; 	// 만료 일시
        public DBTIMESTAMP sendDate; 	// 발송 일시
        public byte attach;// 첨부물
        public TINYMAILINFO()
        {
            validDate = new DBTIMESTAMP();
            sendDate = new DBTIMESTAMP();
        }
        //Byte --> Data
        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToDouble(ref stream, ref pos, ref mailUniqueId);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref mailType);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref read);
            CONVERT_DATA.StreamToShort(ref stream, ref pos, ref storePeriod);
            validDate.ParseByteStream(ref stream, ref pos);
            sendDate.ParseByteStream(ref stream, ref pos);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref attach);
        }
    }
}
