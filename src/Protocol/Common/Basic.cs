/*
 * Defines the wire records for a single game, an AI player's loadout, per-game statistics and
 * per-course statistics. Each record reads itself from a byte array in ParseByteStream, and where
 * it has one, writes itself in MakeByteStream. Both methods pass the caller's buffer and position
 * by reference into CONVERT_DATA helpers, so each field continues from where the previous one
 * stopped and the caller can parse the next record from the same position. Field order inside
 * these methods is the layout, so a reader and a writer of the same record must list the same
 * fields in the same order. Arrays are allocated in constructors, and parsing fills them in place.
 */
namespace NetMessage
{
    //싱글게임 고유 아이디
    public class SINGLEGAMEINFO
    {
        public int tournamentId;
        public byte roundIdx;
        public sbyte[] singleGameKey;
        public bool gameFinished;
        /// <summary>
        /// The key is created with 64 elements because both ParseByteStream and MakeByteStream pass
        /// it with a count of 64, so this size and those counts must stay equal.
        /// </summary>
        public SINGLEGAMEINFO()
        {
            singleGameKey = new sbyte[64];
            System.Array.Clear(singleGameKey, 0, 64);
        }

        //Byte --> Data
        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref tournamentId);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref roundIdx);
            CONVERT_DATA.StreamToMultiSByte(ref stream, ref pos, ref singleGameKey, 64);
            CONVERT_DATA.StreamToBool(ref stream, ref pos, ref gameFinished);
        }

        //Data --> Byte
        public void MakeByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.IntToStream(ref stream, ref pos, tournamentId);
            CONVERT_DATA.ByteToStream(ref stream, ref pos, roundIdx);
            CONVERT_DATA.MultiSByteToStream(ref stream, ref pos, singleGameKey, 64);
            CONVERT_DATA.BoolToStream(ref stream, ref pos, gameFinished);
        }
    }
    // PAM 정보
    public class AIPLAYER
    {
        public char[] loginId;
        public byte charType;
        public int level;
        public short[] ability;	//	[4]
        public short skillSum;
        public short[] baseBody;	//	[4]
        //==============================
        public ushort[] equipFashionItemIds;	//	[5]	// 장착옷
        public ushort equipClubItemId;	// 장착클럽
        public ushort equipGolfbagItemId;	// 장착골프가방
        public ushort equipBallId;	// 장착볼, 치퍼
        public ushort equipPinId;	// 장착핀
        /// <summary>
        /// The four arrays are created with exactly the lengths that ParseByteStream indexes: 18
        /// chars, 4 abilities, 4 body values and 5 fashion ids.
        /// </summary>
        public AIPLAYER()
        {
            loginId = new char[18];
            System.Array.Clear(loginId, 0, 18);
            ability = new short[4];
            System.Array.Clear(ability, 0, 4);
            baseBody = new short[4];
            System.Array.Clear(baseBody, 0, 4);
            equipFashionItemIds = new ushort[5];
            System.Array.Clear(equipFashionItemIds, 0, 5);
        }

        //Byte --> Data
        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToChar(ref stream, ref pos, ref loginId, 18);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref charType);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref level);
            // The loop writes by index into the array built in the constructor. If the array were
            // replaced with a shorter one, this loop would throw IndexOutOfRangeException.
            for (int i = 0; i < 4; ++i)
            {
                CONVERT_DATA.StreamToShort(ref stream, ref pos, ref ability[i]);
            }
            CONVERT_DATA.StreamToShort(ref stream, ref pos, ref skillSum);
            for (int i = 0; i < 4; ++i)
            {
                CONVERT_DATA.StreamToShort(ref stream, ref pos, ref baseBody[i]);
            }
            // All five fashion slots are always read, even for empty ones, so the block keeps a
            // fixed width before the club id.
            for (int i = 0; i < 5; ++i)
            {
                CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref equipFashionItemIds[i]);
            }
            CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref equipClubItemId);
            CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref equipGolfbagItemId);
            CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref equipBallId);
            CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref equipPinId);
        }
    }
    //게임 기본 기록 구조체
    public class GAME_RECORD
    {
        public int shot; //샷수
        public int perfectShot;//퍼펙트 샷수
        public int holeinOneCount;//홀인원 수
        public int albatrossCount;//알바트로스 수
        public int eagleCount;//이글 수
        public int birdieCount;//버디 수
        public float maxDriveDist;//최대 드라이브 거리
        public float maxDistancePutting;//퍼팅성공 최대거리
        public float maxDistanceChipIn;//어프로치 성공 최대거리

        /// <summary>
        /// The fields start at zero, so a record that was never parsed reports no shots and zero
        /// distances.
        /// </summary>
        public GAME_RECORD()
        {

        }
        //Byte --> Data
        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref shot);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref perfectShot);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref holeinOneCount);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref albatrossCount);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref eagleCount);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref birdieCount);
            CONVERT_DATA.StreamToFloat(ref stream, ref pos, ref maxDriveDist);
            CONVERT_DATA.StreamToFloat(ref stream, ref pos, ref maxDistancePutting);
            CONVERT_DATA.StreamToFloat(ref stream, ref pos, ref maxDistanceChipIn);
        }
        //Data --> Byte
        public void MakeByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.IntToStream(ref stream, ref pos, shot);
            CONVERT_DATA.IntToStream(ref stream, ref pos, perfectShot);
            CONVERT_DATA.IntToStream(ref stream, ref pos, holeinOneCount);
            CONVERT_DATA.IntToStream(ref stream, ref pos, albatrossCount);
            CONVERT_DATA.IntToStream(ref stream, ref pos, eagleCount);
            CONVERT_DATA.IntToStream(ref stream, ref pos, birdieCount);
            CONVERT_DATA.FloatToStream(ref stream, ref pos, maxDriveDist);
            CONVERT_DATA.FloatToStream(ref stream, ref pos, maxDistancePutting);
            CONVERT_DATA.FloatToStream(ref stream, ref pos, maxDistanceChipIn);
        }
    }
    //코스 기록 테이블 구조체
    public class COURSE_RECORD
    {
        public ushort courseIndex;
        public short bestScore; //이 코스 처음 인덱스 부터의 스코어
        public int holePar;//파
        public int hole;//홀
        public int fairway;//페어웨이
        public int GIR;//그린 적중수
        public int nearPin;//니어핀 수(홀컵주변 30m이내에 공이 멈춘) 수
        public float nearPinDist;//니어핀홀컵까지 거리들의 합(나중에 정확도에 따른 점수판정시 사용)
        public int putting;//퍼팅
        public COURSE_RECORD()
        {

        }

        //Byte --> Data
        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref courseIndex);
            CONVERT_DATA.StreamToShort(ref stream, ref pos, ref bestScore);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref holePar);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref hole);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref fairway);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref GIR);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref nearPin);
            CONVERT_DATA.StreamToFloat(ref stream, ref pos, ref nearPinDist);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref putting);
        }

        //Data --> Byte
        public void MakeByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.UShortToStream(ref stream, ref pos, courseIndex);
            CONVERT_DATA.ShortToStream(ref stream, ref pos, bestScore);
            CONVERT_DATA.IntToStream(ref stream, ref pos, holePar);
            CONVERT_DATA.IntToStream(ref stream, ref pos, hole);
            CONVERT_DATA.IntToStream(ref stream, ref pos, fairway);
            CONVERT_DATA.IntToStream(ref stream, ref pos, GIR);
            CONVERT_DATA.IntToStream(ref stream, ref pos, nearPin);
            CONVERT_DATA.FloatToStream(ref stream, ref pos, nearPinDist);
            CONVERT_DATA.IntToStream(ref stream, ref pos, putting);
        }
    }
}
