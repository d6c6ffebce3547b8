/*
 * Parses event buff settings and serializes consumable item entries. EXPENDROUNDUSEITEM is the one
 * record here that goes both ways, with MakeByteStream and ParseByteStream using the same
 * three-field order. Two subclasses reuse that layout without adding fields. EVENTBUFFINFO only
 * reads: it hands the position to two timestamps before reading two fixed 8-element time blocks
 * and its remaining bytes.
 */
namespace NetMessage
{
    //이벤트 버프 정보
    public class EVENTBUFFINFO
    {
        public int index;
        public int gameMode;
        public int gameType;
        public DBTIMESTAMP sDate; 	// 시작 일시
        public DBTIMESTAMP eDate;	// 종료 일시
        public sbyte[] sPartTime;	//	[8] 시작 적용시간
        public sbyte[] ePartTime;	//	[8] 종료 적용시간
        public byte applyDay;	//	적용요일
        public byte partTimeUsed;
        public byte sLevel;	//조건 시작 레벨
        public byte eLevel;	//조건 종료 레벨
        public byte group;	//이벤트 보상 그룹
        public byte type;	//이벤트 타입
        public float value;
        /// <summary>
        /// Both time blocks get 8 elements to match the fixed count passed to StreamToMultiSByte.
        /// </summary>
        public EVENTBUFFINFO()
        {
            sDate = new DBTIMESTAMP();
            eDate = new DBTIMESTAMP();
            sPartTime = new sbyte[8];
            System.Array.Clear(sPartTime, 0, 8);
            ePartTime = new sbyte[8];
            System.Array.Clear(ePartTime, 0, 8);
        }
        //Byte --> Data
        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref index);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref gameMode);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref gameType);
            sDate.ParseByteStream(ref stream, ref pos);
            eDate.ParseByteStream(ref stream, ref pos);
            CONVERT_DATA.StreamToMultiSByte(ref stream, ref pos, ref sPartTime, 8);
            CONVERT_DATA.StreamToMultiSByte(ref stream, ref pos, ref ePartTime, 8);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref applyDay);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref partTimeUsed);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref sLevel);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref eLevel);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref group);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref type);
            CONVERT_DATA.StreamToFloat(ref stream, ref pos, ref value);
        }
    }
    //라운드 실행시 소비 요구 아이템 정보
    public class EXPENDROUNDUSEITEM
    {
        public ushort itemId; // 종류
        public ushort itemcount; // 개수
        /// <summary>
        /// Signed, so negative slot values can be written and read back.
        /// </summary>
        public sbyte inventoryIndex; // 슬롯 위치
        public EXPENDROUNDUSEITEM()
        {

        }
        //Data --> Byte
        public void MakeByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.UShortToStream(ref stream, ref pos, itemId);
            CONVERT_DATA.UShortToStream(ref stream, ref pos, itemcount);
            CONVERT_DATA.SByteToStream(ref stream, ref pos, inventoryIndex);
        }
        //Byte --> Data
        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref itemId);
            CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref itemcount);
            CONVERT_DATA.StreamToSByte(ref stream, ref pos, ref inventoryIndex);
        }
    }
    //소비 아이템 정보
    public class EXPENDETCITEM : EXPENDROUNDUSEITEM
    {
        /// <summary>
        /// Adds no fields, so an instance writes and reads exactly like its base class.
        /// </summary>
        public EXPENDETCITEM()
        {

        }
    }
    //무한수량 소비 아이템
    public class EXPENDETCINFINITEITEM : EXPENDROUNDUSEITEM
    {
        /// <summary>
        /// Likewise adds no fields and shares the base three-field layout.
        /// </summary>
        public EXPENDETCINFINITEITEM()
        {

        }
    }
}
