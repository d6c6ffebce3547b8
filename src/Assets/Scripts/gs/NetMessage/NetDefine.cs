namespace NetMessage
{
    public enum eUSER_STATE
    {
        LOBBY,              //로비중
        SINGLE_GAME,        //싱글게임중
        MULTI_GAME,         //멀티게임중
        SINGLE_RESULT,      //싱글 결과
        MULTI_RESULT,       //멀티 결과
    }

    // 서버 타입
    public enum eSERVER_TYPE
    {
        SERVER_IC = 0,
        SERVER_CHAT =      5000,
        SERVER_AUTH =      10000,
        SERVER_CDN =       15000,
        SERVER_GAME =      20000,
        SERVER_CACHE =     30000,
        SERVER_AUC =       40000,
        SERVER_LOG =       50000,
        SERVER_INTER =     60000,
        /// <summary>
        /// Shares 0 with SERVER_IC, so a switch cannot list both, and which of the two names
        /// ToString returns for 0 is not fixed.
        /// </summary>
        SERVER_CLIENT_INTER =  0,
        /// <summary>
        /// Values are not in declaration order: 55000 falls between SERVER_LOG and SERVER_INTER.
        /// </summary>
        SERVER_BILLING =   55000
    }

    // 차단 사유
    public enum eUSER_BLOCK_REASON
    {
        USER_BLOCK_ETC = 0,                  //기타 약관 위반
        USER_BLOCK_ILLEGAL_PROGRAM = 1,      //불법 프로그램 사용&유통
        USER_BLOCK_ANTI_FAIR = 2,            //게임사용하고 비매너 행위
        USER_BLOCK_NAMING_POLICY = 3,        //닉네임 명명 규칙 위반
        USER_BLOCK_IMPERSONATE = 4,          //타인 명의 도용
        USER_BLOCK_FRAUD = 5,                //사기행위
        USER_BLOCK_CASH_TRANSACTION = 6,     //캐시 거래 행위
        USER_BLOCK_ADVERTISING = 7,          //광고 게시
        USER_BLOCK_ABUSING = 8,              //욕설행위
        USER_BLOCK_DATA_SPILL = 9,           //데이터 어뷰징
        USER_BLOCK_ABUSE_A_BUG = 10,         //버그 악용
        USER_BLOCK_STEAL_ACCOUNT = 11,       //계정도용 방조 / 실행
        USER_BLOCK_PAYMENT_BY_MINORS = 12,   //미성년자 결제
        USER_BLOCK_ABNORMAL_PAYMENT = 13,    //비정상적인 결재
        USER_BLOCK_ABNORMAL_JOIN = 14        //비정상적인 가입
    };

    public enum eSUCCESS_CATEGORY
    {
        eENCHANT = 0,
        eCHANCE_PREMIUM_LEGEND_CLUB = 1,
        eCHANCE_PREMIUM_UNIQUE_CLUB = 2,
        eCHANCE_LUCKY_ADVANCE_CLOTHES = 3,
        eCHANCE_LUCKY_RARE_CLOTHES = 4,
        eCHANCE_LUCKY_UNIQUE_CLOTHES = 5,
        eCHANCE_LUCKY_UNIQUE_CLUB = 6,
        /// <summary>
        /// Members are not in value order, and this one shares 16 with eSUCCESS_CATEGORY_NONE, so
        /// the value 16 cannot tell them apart; 17–19 sit above the NONE value.
        /// </summary>
        eCHANCE_LUCKY_LEGEND_CLUB = 16,
        eCHANCE_PREMIUM_ULTIMATE_CLUB = 17,
        eCHANCE_HOLE_ULTIMATE_CLUB = 18,
        eCHANCE_FEVER_ULTIMATE_CLUB = 19,
        eMATCH_MODE_WIN = 7,
        eHOLEINONE = 8,
        eALBATROSS = 9,
        eACHIEVE_POINT = 10,
        eACHIEVE_CLEAR = 11,
        eCLASS_UP = 12,
        eCOMPOSE = 13,
        eCHANCE_HOLE_LEGEND_CLUB = 14,
        eCHANCE_HOLE_UNIQUE_CLUB = 15,
        eSUCCESS_CATEGORY_NONE = 16
    };

    public enum eSponsorshipPeriod
    {
        INVALID = 0,
        WAITING,            ///< - 언제든 서버에 요청가능하다(로그인으로 얻은 해당 기간 종료시간이 유효)
        SELECTING,          ///< - 질문시간 & 응답정보 대기
        OBSERVATION         ///< - 매칭기간이 지났고 결과확인 중
    };

    internal enum eSPONSOR2_REWARD_TYPE
    {
        SPONSOR2_REWARD_GP = 0,				// 지급 : GP
        SPONSOR2_REWARD_STAR = 1,				// 지급 : 별(클럽포인트)
        SPONSOR2_REWARD_MILEAGE = 2,				// 지급 : 마일리지(코인)
        SPONSOR2_REWARD_ITEM = 3,				// 지급 : 지급품목
        SPONSOR2_REWARD_NONE = 4,				// 해당없음
    };

    internal enum eSPONSOR_GRADE
    {
        /// <summary>
        /// Starts at 1, so default(eSPONSOR_GRADE) is 0, which names no grade. SPONSOR2_GRADE_MAX
        /// is 6.
        /// </summary>
        SPONSOR2_GRADE_D = 1,
        SPONSOR2_GRADE_C,
        SPONSOR2_GRADE_B,
        SPONSOR2_GRADE_A,
        SPONSOR2_GRADE_S,
        SPONSOR2_GRADE_MAX,
    };

    internal enum eSPONSOR2_MISSION_CATEGORY
    {
        SPONSOR2_MISSION_DAILY = 0,	// 데일리미션
        SPONSOR2_MISSION_MODEPLAY = 1,	// 게임모드 플레이 O회 이상
        SPONSOR2_MISSION_MODERANK = 2,	// 게임모드 순위 O코스 O 이상
        SPONSOR2_MISSION_HOLEOUT = 3,	// 홀아웃 이벤트 (스코어 / 데일리 필드)
        SPONSOR2_MISSION_NONE = 4,
    };

    public enum eSPONSOR2_STATE
    {
        SPONSOR2_NONE = 0x0,           // 협찬 처리 대기 (미션시작 대기)
        SPONSOR2_CONTRACT = 0x1,           // 협찬 처리 중   (모집기간 중)
        SPONSOR2_END = 0x2,           // 협찬 처리 완료 (수행기간 종료)
        SPONSOR2_FAIL = 0x3,           // 협찬 처리 완료 (수행기간 종료 - 최종 결과 - 실패)
    };

    public enum eTROPHY_TYPE
    {
        TROPHY_GOLD = 0,
        TROPHY_SILVER,
        TROPHY_BRONZE,
        TROPHY_MAX
    }

    public enum eUSEITEM_TYPE
    {
        USE_PIN = 0,
        USE_BALL = 1,
        USE_QUEST = 2,
        USE_ETC = 3,
        USE_PACKAGE = 4,
        USE_ENCHANT = 5,
        USE_FUNCTION = 6,
        USE_ROUND = 7,
        /// <summary>
        /// Shares 2 with USE_QUEST and is not the highest value; a check below USE_EQUIPMAX admits
        /// only USE_PIN and USE_BALL.
        /// </summary>
        USE_EQUIPMAX = 2
    };


}
