/*
 * Parses ranking and friend records received as bytes. Two classes extend a base layout:
 * FRIEND_RANK_INFO and FRIEND_ADDITIONAL_INFO override ParseByteStream, call the base version
 * first, then read their own fields, so the base fields always come first in the derived record.
 * FRIEND_ADDITIONAL_INFO also holds a plain RANK_INFO that parses itself after the congratulation
 * bytes. The remaining classes are flat records, and both detail records hand the shared position
 * to a DBTIMESTAMP member partway through or at the end.
 */
namespace NetMessage
{
    //랭킹 정보
    public class RANK_INFO
    {
        public byte courseIndex; //0이면 교육장(초보 대회는 최종 보상치는 BOOKING_GOLF_NEW._TRAINING_PRIZE_MONEY[] 배열의 해당 인덱스로 정해짐)
        public byte teePos; //티 위치
        public int score; //스코어
        public int point; //FP01

        public RANK_INFO()
        {

        }

        //Byte --> Data
        public virtual void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref courseIndex);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref teePos);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref score);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref point);
        }
    }
    //친구 랭킹 목록
    public class FRIEND_RANK_INFO : RANK_INFO
    {
        public long uId;

        public FRIEND_RANK_INFO()
        {

        }
        //Byte --> Data
        public override void ParseByteStream(ref byte[] stream, ref int pos)
        {
            base.ParseByteStream(ref stream, ref pos);
            CONVERT_DATA.StreamToLong(ref stream, ref pos, ref uId);
        }
    }
    //친구 데이터 기초
    public class FRIEND_INFO
    {
        public char[] loginId;//로그인아이디
        public long uId;//DBkey(캐릭터Uid)
        public byte level;
        public byte grade;

        /// <summary>
        /// loginId is sized to 18 to match the fixed count that ParseByteStream passes for it.
        /// </summary>
        public FRIEND_INFO()
        {
            loginId = new char[18];
        }
        //Byte --> Data
        public virtual void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToChar(ref stream, ref pos, ref loginId, 18);
            CONVERT_DATA.StreamToLong(ref stream, ref pos, ref uId);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref level);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref grade);
        }
    }
    //친구 추가 정보(축하 메일, 랭킹)
    public class FRIEND_ADDITIONAL_INFO : FRIEND_INFO
    {
        public byte recvCongratulate;
        public byte[] sendCongratulate; //[2]
        public RANK_INFO rankInfo;
        /// <summary>
        /// Both members are created here because ParseByteStream writes into them by index and by
        /// nested call instead of allocating them.
        /// </summary>
        public FRIEND_ADDITIONAL_INFO()
        {
            sendCongratulate = new byte[2];
            rankInfo = new RANK_INFO();
        }

        //Byte --> Data
        public override void ParseByteStream(ref byte[] stream, ref int pos)
        {
            base.ParseByteStream(ref stream, ref pos);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref recvCongratulate);
            for (int i = 0; i < 2; ++i)
            {
                CONVERT_DATA.StreamToByte(ref stream, ref pos, ref sendCongratulate[i]);
            }
            rankInfo.ParseByteStream(ref stream, ref pos);
        }
    }
    //기록 정보
    public class FRIEND_DETAIL_INFO
    {
        public long uId;//DBkey(캐릭터Uid)

        public int statSum; //능력치 합
        public DBTIMESTAMP connectTime;//최근 접속 시간
        public int[] trophyCount;//대회 우승 횟수[3]
        public int achieveScore;//업적점수

        /// <summary>
        /// trophyCount has 3 slots to match the loop bound in ParseByteStream, and connectTime must
        /// exist before its nested parse is called.
        /// </summary>
        public FRIEND_DETAIL_INFO()
        {
            connectTime = new DBTIMESTAMP();
            trophyCount = new int[3];
        }
        //Byte --> Data
        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToLong(ref stream, ref pos, ref uId);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref statSum);
            connectTime.ParseByteStream(ref stream, ref pos);
            for (int i = 0; i < 3; ++i)
            {
                CONVERT_DATA.StreamToInt(ref stream, ref pos, ref trophyCount[i]);
            }
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref achieveScore);
        }
    }
    //기록 정보 신규(파워/컨트롤/임팩트/스태미나)
    public class FRIEND_DETAIL_INFO_NEW
    {
        public long uId;						// DBkey(캐릭터Uid)

        public int bestScore;
        public short abtPower;	// 능력치
        public short abtControl;	// 능력치
        public short abtImpact;	// 능력치
        public short abtStamina;	// 능력치
        public short clubOptionIndex;	// 클럽 옵션 인덱스
        public short golfBagOptionIndex;	// 골프백 옵션 인덱스
        public short coverOptionIndex;	// 커버 옵션 인덱스
        public ushort equipBallId; // 장착된 볼 종류 아이디
        public ushort equipPinId; // 장착된 핀 종류 아이디
        public int maxDriveDist;		// 최대 드라이브 거리
        public int maxDistancePutting;	// 최대 퍼팅 거리
        public int maxDistanceChipIn;	// 치핑 성공 거리

        public int pvpTotalWin;		// PVP 총승리
        public int pvpTotalLose;	// PVP 총패배
        public int pvpBestWinningStreak;	// PVP 최고 연승

        public int achieveScore;//업적점수
        public DBTIMESTAMP connectTime;//최근 접속 시간

        public FRIEND_DETAIL_INFO_NEW()
        {
            connectTime = new DBTIMESTAMP();
        }
        //Byte --> Data
        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToLong(ref stream, ref pos, ref uId);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref bestScore);
            CONVERT_DATA.StreamToShort(ref stream, ref pos, ref abtPower);
            CONVERT_DATA.StreamToShort(ref stream, ref pos, ref abtControl);
            CONVERT_DATA.StreamToShort(ref stream, ref pos, ref abtImpact);
            CONVERT_DATA.StreamToShort(ref stream, ref pos, ref abtStamina);
            CONVERT_DATA.StreamToShort(ref stream, ref pos, ref clubOptionIndex);
            CONVERT_DATA.StreamToShort(ref stream, ref pos, ref golfBagOptionIndex);
            CONVERT_DATA.StreamToShort(ref stream, ref pos, ref coverOptionIndex);
            CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref equipBallId);
            CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref equipPinId);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref maxDriveDist);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref maxDistancePutting);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref maxDistanceChipIn);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref pvpTotalWin);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref pvpTotalLose);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref pvpBestWinningStreak);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref achieveScore);
            connectTime.ParseByteStream(ref stream, ref pos);
        }
    }

    //코스 기록
    public class FRIEND_COURSE_RECORD
    {
        public ushort courseIndex;	//	코스 인덱스
        public short bestScore;	//	가장 좋은 코스 점수
        public int holePar;
        public int hole;

        public FRIEND_COURSE_RECORD()
        {

        }
        //Byte --> Data
        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref courseIndex);
            CONVERT_DATA.StreamToShort(ref stream, ref pos, ref bestScore);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref holePar);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref hole);
        }
    }
    //임시 친구 캐릭터 데이터
    public class FRIENDAI
    {
        public long uId;//DBkey(캐릭터Uid)
        public short[] ability;	//[4]
        public short skillSum;
        /// <summary>
        /// ability gets 4 slots, which the parse loop fills by index.
        /// </summary>
        public FRIENDAI()
        {
            ability = new short[4];
            System.Array.Clear(ability, 0, 4);
        }
        //Byte --> Data
        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToLong(ref stream, ref pos, ref uId);
            for (int i = 0; i < 4; ++i)
            {
                CONVERT_DATA.StreamToShort(ref stream, ref pos, ref ability[i]);
            }
            CONVERT_DATA.StreamToShort(ref stream, ref pos, ref skillSum);
        }
    }
}
