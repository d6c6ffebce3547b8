/*
 * Parses reward, drink and per-player game history records that are only read, never written,
 * here. Each ParseByteStream takes fields from a shared byte array in declaration order and
 * advances the caller's position. Nested objects, such as the DBTIMESTAMP in DRINKINFO and the
 * history entries in GAMEHISTORY_INFO, parse themselves from that same position. GAMEHISTORY_INFO
 * reads its header fields first, then a fixed block of 18 entries, and the inner _DATA class
 * decodes each entry.
 */
namespace NetMessage
{
    //싱글게임보상
    //(1경기종료시 포함, 1라운드 완료시 별도 화면 표시, 최종라운드 완료시 보상+추가 보상 표시 후 보상 지급)
    public class SINGLEGAMECONPENSATION
    {
        public int exp; //경험치(박스보상경험치가 있을 수 있음)
        public int gp; //골프포인트
        public int chip; //칩
        //---이하 보상증체율
        public ushort useHeart;	//'0'=완료,'-'=사용된 찬스 횟수
        public ushort bonusExpExe;	//'0'=완료,'+'=얻은 경험치 보상율
        public ushort bonusGpExe;	//'0'=완료,'+'=얻은 골드 보상율
        public ushort bonusChipExe;	//'0'=완료,'+'=얻은 칩 보상율
        public byte bonusxInTime;	//'0'=완료,'+'=얻은 목표타수 이하시 횟수
        public byte bonusxTimeOut;	//'0'=완료,'+'=제한시간 초과한 횟수
        public short playPoint;	//'0'=완료,'+'=그외 가식(레벨업)횟수, '-'=오비횟수

        public SINGLEGAMECONPENSATION()
        {

        }
        /// <summary>
        /// Reads three int totals, four ushort rates, two byte counters, then playPoint. playPoint
        /// is the only signed value in the bonus block, which is what lets it carry the negative
        /// case described on its declaration.
        /// </summary>
        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref exp);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref gp);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref chip);
            CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref useHeart);
            CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref bonusExpExe);
            CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref bonusGpExe);
            CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref bonusChipExe);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref bonusxInTime);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref bonusxTimeOut);
            CONVERT_DATA.StreamToShort(ref stream, ref pos, ref playPoint);
        }
    }
    //	원샷용드링크리스트
    public class DRINKINFO
    {
        public int drinkCount; //드링크 누적건수(1부터 기록됨)
        public DBTIMESTAMP lastRecvTime; //최종 적용 받은시간
        /// <summary>
        /// lastRecvTime is created here because ParseByteStream calls into the existing object
        /// instead of creating one.
        /// </summary>
        public DRINKINFO()
        {
            lastRecvTime = new DBTIMESTAMP();
        }
        //Byte --> Data
        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref drinkCount);
            lastRecvTime.ParseByteStream(ref stream, ref pos);
        }
    }
    //싱글게임 실행 히스토리
    public class GAMEHISTORY_INFO
    {
        /// <summary>
        /// One hole's entry. The parent always holds 18 of these, and each is read in the same
        /// fixed sequence.
        /// </summary>
        public class _DATA
        {
            public byte holeIDX;//홀번호(0=17번홀,1=18번홀...)
            public byte holeResult;//타수결과(0=NONE,1=DoubleEagle+,2=Eagle,3=Birdie,4=Par,5=Bogey,6=-Bogey,7=OB,8=Drop)
            public sbyte score;//스코어(GOLF_NEW2.cs의 SCORE_MODE 참고(0~10까지 기본))
            public byte shot;//소비된 샷
            public int gamble;//게임획득칩
            public uint playtime;//플레이시간
            public _DATA()
            {
            }

            //Byte --> Data
            public void ParseByteStream(ref byte[] stream, ref int pos)
            {
                CONVERT_DATA.StreamToByte(ref stream, ref pos, ref holeIDX);
                CONVERT_DATA.StreamToByte(ref stream, ref pos, ref holeResult);
                CONVERT_DATA.StreamToSByte(ref stream, ref pos, ref score);
                CONVERT_DATA.StreamToByte(ref stream, ref pos, ref shot);
                CONVERT_DATA.StreamToInt(ref stream, ref pos, ref gamble);
                CONVERT_DATA.StreamToUInt(ref stream, ref pos, ref playtime);
            }
        }

        public ushort uniqueId;
        public byte playerIndex;//플레이어위치(0~3:싱글/PVE,0~1:PVP, 연습장시0~15, 그외값은 의미없는값임)
        public byte playerStatus;//플레이어 전체 상태(0=OK,1=OutOfBound,2=DropOut,3=드로퍼,4드로퍼중재접속off,5=1:4시작빔,6=타수0~3의 7,8,9를 채우는 중, 7=제한시간 경과등)
        public byte team;						//0~3 		:0(PLTEAM_NONE) 	면 팀 개념 없음(싱글/PVE) / 1(PLTEAM_1)/2(PLTEAM_2)로 나뉨(PVP) / 연습장시0~15
        public int shotUniqueId;
        public byte shotCount;
        public byte mapTile;
        public float posX;
        public float posY;
        public float posZ;
        public int gambleCompensation;
        public int totalCompensation;
        public int eventCompensation;
        public byte historyCount;//historyInfo[18].
        public _DATA[] historyInfo;

        /// <summary>
        /// All 18 entries are created in advance because ParseByteStream calls each entry's own
        /// ParseByteStream. A null slot would throw when the loop reached it.
        /// </summary>
        public GAMEHISTORY_INFO()
        {
            historyInfo = new _DATA[18];
            for(int i = 0; i < 18; ++i)
            {
                historyInfo[i] = new _DATA();
            }
        }

        //Byte --> Data
        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref uniqueId);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref playerIndex);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref playerStatus);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref team);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref shotUniqueId);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref shotCount);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref mapTile);
            CONVERT_DATA.StreamToFloat(ref stream, ref pos, ref posX);
            CONVERT_DATA.StreamToFloat(ref stream, ref pos, ref posY);
            CONVERT_DATA.StreamToFloat(ref stream, ref pos, ref posZ);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref gambleCompensation);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref totalCompensation);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref eventCompensation);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref historyCount);
            for (int i = 0; i < 18; ++i)
            {
                historyInfo[i].ParseByteStream(ref stream, ref pos);
            }
        }
    }
}
