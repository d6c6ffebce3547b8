namespace NetMessage
 {
    #region enum
	public enum SKILL
	{
		SKILL_DRAWSHOT = 0,
		SKILL_FADESHOT,
		SKILL_HIGHSHOT,
		SKILL_LOWSHOT,
		SKILL_BACKSPINSHOT,
		SKILL_CHIPSHOT,
		SKILL_LONGPITCHSHOT,
		SKILL_FLOBSHOT,
		SKILL_ROUGHSHOT,
		SKILL_BACKSPINBUNKERSHOT,
		SKILL_HIGHFADESHOT,
		SKILL_HIGHDRAWSHOT,
		SKILL_OVERSWINGSHOT,
		SKILL_LOWFADESHOT,
		SKILL_LOWDRAWSHOT,
		SKILL_PUNCHSHOT,
		SKILL_STINGERSHOT,
		SKILL_SHORTPITCHSHOT,
		SKILL_FLOBSHOT_TEMP,
		SKILL_ACCURATEPUTTINGGUIDE,
		SKILL_BACKSPINAPPROACHSHOT,
		SKILL_CONCENTRATION,
		/// <summary>
		/// SKILL_COUNT is 22, the number of skills above it; keep it last so it stays the count.
		/// </summary>
		SKILL_COUNT,
	}

	/// <summary>
	/// eEVENT_BUFF_GAMEMODE repeats values 0 to 5 of this enum, but its 6 and 7 name other modes
	/// than GAME_MODE_WORLDRANKING and GAME_MODE_GUILDWAR, so a cast between the two holds only up
	/// to GAME_MODE_TOUR.
	/// </summary>
	public enum eGAME_MODE_
	{
		GAME_MODE_STROKE = 0,
		GAME_MODE_CONVENTION,
		GAME_MODE_TRESPASS,
		GAME_MODE_PVP1,		
		GAME_MODE_FRIENDS_STROKE,
		GAME_MODE_TOUR,
		GAME_MODE_WORLDRANKING,
		GAME_MODE_GUILDWAR,
		GAME_MODE_EVENTMATCH,
		MAX_GAME_MODE
	}

	public enum eGAME_TYPE
	{
		GAME_TYPE_NONE = 0,
		GAME_TYPE_SINGLE,
		GAME_TYPE_FRIEND,
		GAME_TYPE_USER_AI,
		GAME_TYPE_MULTI,
		GAME_TYPE_FRIENDLYMATCH,
		GAME_TYPE_MAX,
	}

	public enum eHANDICAP_TYPE
	{
		SCRATCH_TYPE = 0,
		HANDICAP_TYPE = 1,
		MAX_HANDICAP_TYPE
	}
	public enum eMONEY_TYPE
	{
		MONEY_TYPE_GP,					// 게임 머니
		MONEY_TYPE_SP,					// 기술 머니
		MONEY_TYPE_CHIP,				// 칩
		MONEY_TYPE_HEART,				// 하트		
		MONEY_TYPE_CASH_USD,			// 현금 USD
		MONEY_TYPE_CASH_JPY,			// 현금 일본
		MONEY_TYPE_CASH_GBP,			// 현금 유럽
		MONEY_TYPE_CASH_EUR,			// 현금 유로
		MONEY_TYPE_CASH_KRW,			// 현금 한국원
		MONEY_TYPE_CASH_RUB,			// 현금 러시아
        MONEY_TYPE_CASH_CNY,			// 현금 중국
		MONEY_TYPE_CASH_TWD,			// 현금 대만
		MONEY_TYPE_CASH_LEBI,			// 레비전용
	}

	/// <summary>
	/// BILLING_MAX is 19; no store has an explicit value, so their numbers depend on order and new
	/// ones go just before BILLING_MAX.
	/// </summary>
	public enum eBILLING_SERVICE_TYPE
	{
		BILLING_NONE = 0,
		BILLING_APPLE_APPSTORE,
		BILLING_GOOGLE_PLAY,
		BILLING_T_STORE,
		BILLING_OLLEH_MARKET,
		BILLING_UPLUS_APPMARKET,
		BILLING_THIRDPARTY,
		BILLING_QIIP,
		BILLING_HAMI,
		BILLING_LEBI,
		BILLING_PLASMA,
		BILLING_AMAZON,
		BILLING_KDDI,
		BILLING_MM,
		BILLING_SAMSUNG_APPS,
		BILLING_LEBI_CHINA,
		BILLING_APPLE_APPSTORE_INTERNAL,
		BILLING_GOOGLE_PLAY_INTERNAL,
		BILLING_ANDROID_TV,
		BILLING_MAX,
	}

	public enum eLANGUAGE_CODE
	{
		LOCALE_KOR,
		LOCALE_JPN,
		LOCALE_ZHCN,
		LOCALE_ZHTW,
		LOCALE_ENG,
		LOCALE_FRN,
		LOCALE_GER,
		LOCALE_ESP,
		LOCALE_PRT,
		LOCALE_MAX,
	}
	public enum eETCITEM_TYPE
	{
		ETC_EVENT = 0,
		ETC_EXP_UP,
		ETC_GP_UP,
		ETC_PICS_UP,
		ETC_NOHEART,
		ETC_LEVEL,
		ETC_BONUS_UP,
		ETC_INFI_IMPACT,
		ETC_INFI_CONTROL,
		ETC_INFI_SLOW,
		ETC_INFI_PUT,
		ETC_INFI_PERFECT,
		ETC_INFI_NEW,
		ETC_FUNCTION,
		ETC_TYPEMAX,
	}
    public enum eCONPENSATION_TYPE
    {
        CONPENSATION_NONE = 0,
		CONPENSATION_GP,
		CONPENSATION_CHIP,
		CONPENSATION_DRINK,
		CONPENSATION_SP
    }

    public enum eQUEST_TYPE
    {
        eQUEST_TYPE_MAIN = 0,
        eQUEST_TYPE_SUB,
    }


	
	public enum eACK_CODE
	{
		ACK_FAIL = 0,
		ACK_OK
	}

	/// <summary>
	/// INTERFACE_NOT_NONE is 3000 and the rest count up from it as the trailing numbers show;
	/// inserting a member shifts every one after it.
	/// </summary>
	public enum eCLIENT_INTERFACE_NOT
	{
		INTERFACE_NOT_NONE = 3000,
		INTERFACE_NOT_LOG,					// 3001
		INTERFACE_NOT_CONNECT_SUCCESS,		// 3002
		INTERFACE_NOT_CONNECT_FAIL,			// 3003
		INTERFACE_NOT_CLOSE_SOCKET,			// 3004
		INTERFACE_NOT_,						// 3005	
	}

	/// <summary>
	/// Members are indexes, not seconds: HOLE_TIME_60SEC is 4 and HOLE_TIME_90SEC is 5.
	/// </summary>
	public enum eHOLE_TIME_TYPE
	{
		HOLE_TIME_30SEC = 0,
		HOLE_TIME_35SEC,
		HOLE_TIME_40SEC,
		HOLE_TIME_45SEC,
		HOLE_TIME_60SEC,
		HOLE_TIME_90SEC,
		HOLE_TIME_MAX,
	}

	public enum eBONUS_TIME
	{
		BONUS_NONE = 0,
		BONUS_INTIME,
		BONUS_TIMEOUT,
	}

	public enum eCHANCE_DROP_TYPE
	{
		CHANCE_DROP_TYPE_GP = 0,
		CHANCE_DROP_TYPE_SP,
		CHANCE_DROP_TYPE_CHIP,
		CHANCE_DROP_TYPE_HEART,
		CHANCE_DROP_TYPE_ITEM,
		CHANCE_DROP_TYPE_HOLE,
		CHANCE_DROP_TYPE_FEVER,
		CHANCE_DROP_TYPE_PERIODICFREE_FOR_VIP,
	}

#region 아이템 전용
	public enum eITEM_TYPE
	{
		ITEM_TYPE_CLUB = 0,
		ITEM_TYPE_FASHION,
		ITEM_TYPE_USE,
		ITEM_TYPE_GOLFBAG,
		ITEM_TYPE_ETC,
		ITEM_TYPE_CORVER,
		ITEM_TYPE_MAX,
	}

	/// <summary>
	/// RANK_COUNT is 6, the number of ranks from NORMAL_RANK (0) to ULTIMATE_RANK (5).
	/// </summary>
	public enum eITEM_RANK
	{
		NORMAL_RANK = 0,
		ADVANCED_RANK,
		RARE_RANK,
		UNIQUE_RANK,
		LEGEND_RANK,
		ULTIMATE_RANK,
		RANK_COUNT,
	}

	/// <summary>
	/// MAX_CLUB_TYPE is 21, the club count, with CLUB_1W at 0 and CLUB_PTS at 20.
	/// </summary>
	public enum eCLUB_TYPE
	{
		CLUB_1W = 0,
		CLUB_2W, 
		CLUB_3W, 
		CLUB_4W, 
		CLUB_5W, 
		CLUB_3I, 
		CLUB_4I, 
		CLUB_5I, 
		CLUB_6I, 
		CLUB_7I, 
		CLUB_8I, 
		CLUB_9I,
		CLUB_PW,
		CLUB_AW,
		CLUB_SW,
		CLUB_WL,
		CLUB_WM,
		CLUB_WS,
		CLUB_PTL,
		CLUB_PTM,
		CLUB_PTS,
		MAX_CLUB_TYPE
	}

	/// <summary>
	/// Each cover is its club plus 5, e.g. EQ_IRON 2 and EQ_IRON_COVER 7. EQ_CLUB_MAX shares 5 with
	/// EQ_DRIVER_COVER and EQ_CLUB_COVER_MAX shares 10 with EQ_TOTALCLUB_MAX, so Enum.ToString on 5
	/// or 10 may return either name.
	/// </summary>
	public enum eEQ_CLUB_TYPE
	{
		EQ_DRIVER = 0,
		EQ_WOODS,
		EQ_IRON,
		EQ_PUTTER,
		EQ_WEDGE,
		EQ_DRIVER_COVER = 5,
		EQ_WOODS_COVER,
		EQ_IRON_COVER,
		EQ_PUTTER_COVER,
		EQ_WEDGE_COVER,
		EQ_TOTALCLUB_MAX = 10,
		/// <summary>
		/// EQ_CLUB_MAX bounds the clubs 0 to 4; EQ_TOTALCLUB_MAX bounds clubs plus covers, 0 to 9.
		/// </summary>
		EQ_CLUB_MAX =5,
		EQ_CLUB_COVER_MAX = 10,
	}

	/// <summary>
	/// EQ_NONE is -1 and 0 is EQ_CLOTHES, so a default value names a real slot, not none;
	/// EQ_TOTALFASHION_MAX is 5, the slot count.
	/// </summary>
	public enum eEQ_FASHION_TYPE
	{
		EQ_NONE = -1,
		EQ_CLOTHES = 0,
		EQ_HAND,
		EQ_SHOES,
		EQ_HEAD,
		EQ_SUNGLASS,
		EQ_TOTALFASHION_MAX,
	}

	public enum eEQ_USE_TYPE
	{
		EQ_PIN = 0,
		EQ_BALL = 1,
		EQ_RELEASE = 255,
	}

	public enum eGAIN_TYPE
	{
		GAIN_TYPE_GAME = 0,       // 게임
		GAIN_TYPE_CHEAT,			// 치트
		GAIN_TYPE_QUEST,			// 퀘스트
		GAIN_TYPE_CHANCE,			// 찬스 게임모드
		GAIN_TYPE_SHOP,				// 상점
		GAIN_TYPE_PROMOTION,		// 프로모션
		GAIN_TYPE_STARBOX,			// 스타상자
		GAIN_TYPE_MAIL,				// 열어본 우편
		GAIN_TYPE_PACKAGE,			// 패키지 상품
		GAIN_TYPE_MILEAGE,			// 마일리지 교환
		GAIN_TYPE_EVENT,			// 이벤트 
		GAIN_TYPE_EXPENDITEM,	    // 소모성 아이템
		GAIN_TYPE_TOUR_REWARD,		// 경작 보상
		GAIN_GIFT_CODE,				// 선물
		GAIN_SPECIAL_OPEN,			// 특별한 상자
		GAIN_GUILD_ITEM,			// 길드 보상
		GAIN_TYPE_DROP_REST,		// 드랍확률 조정
		GAIN_TYPE_INAPP,			// 인앱
		GAIN_TYPE_LEVELUP,			// 레벨업
		GAIN_TYPE_FRIEND_AI,		// 프렌드 AI
		GAIN_TYPE_FRIEND_BENEFIT,	// 친구 혜택
		GAIN_TYPE_FREEROUNDING,		// 무료자판기
		GAIN_TYPE_BOAST_INVITATION,	// 친구 초대 자랑
		GAIN_TYPE_BOAST_HOLINONE,	// 홀인원 자랑
		GAIN_TYPE_BOAST_GRADE,		// 계급 승급 자랑
		GAIN_TYPE_BOAST_NEWRECORD,	// 신기록 달성 자랑
		GAIN_TYPE_ACHIEVE,			// 업적 달성
		GAIN_TYPE_BUG,				// 버그 보상
		GAIN_TYPE_DAILY_BONUS,		// 데일리 보너스
		GAIN_TYPE_LUCKEYBOX_STAR,	// 럭키박스 스타소모
		GAIN_TYPE_LUCKEYBOX_GP,		// 럭키박스 GP소모
		GAIN_TYPE_LUCKEYBOX_CHIP,	// 럭키박스 칩소모
		GAIN_TYPE_LUCKEYBOX_REFUND, // 인앱상품의 럭키박스 아이템 개별 환불
		GAIN_TYPE_ENCHANT,			// 아이템 강화 획득 (재료조합으로도 나올수 있음)
		GAIN_TYPE_MAX,
	}

	public enum eUSE_TYPE                           // USE_ITEM
    {
        eKING_USE = 0,                              // 제왕 소모퓜
        eFAIRWAY_USE = 1,                           // 양떼 소모품
		eSTAT_USE = 2,								// 능력치 올리는 아이템
		eSKILL_USE = 2
    }
	/// <summary>
	/// These run 0 to 3, while eITEM_EFFECT_TYPE gives eCON_UP 13 and eIMP_UP 14, so the two enums
	/// cannot be cast into each other.
	/// </summary>
	public enum eSTAT_USE_TYPE
	{
		eCON_UP = 0,
		eIMP_UP,
		ePUT,
		ePERFECT_UP,

	}
	public enum eSKILL_USE_TYPE
	{
		eEX_CHANCE =0,
	}

	public enum eENCHANT_EXPANSION_MODE
	{
		ENCHANT_FEE_MODE = 0,
		ENCHANT_EXPANSION_MODE,
	}

	public enum eENCHANT_EXPANSION_TYPE
	{
		ENCHANT_TRYMAX_EXPANSION_TYPE = 0,
		ENCHANT_RANKMAX_EXPANSION_TYPE,
	}

	/// <summary>
	/// Values are explicit and run 0 to 39 without gaps; an added member needs its own explicit
	/// number, since a bare one takes the previous value plus 1 and would collide anywhere but at
	/// the end.
	/// </summary>
	public enum eITEM_EFFECT_TYPE
	{ 
        eST_UP = 0,
        ePOUCH_USE_HEND = 1,
        eGOLFBALL_US_OB = 2,
        eEXPAND_INV = 3,
        eRESET_STA = 4,
        eDRINK_UP = 5,
        eSTAT_UP = 6,
        eDIST_UP = 7,
        eBACKSPIN_UP = 8,
        eSKILL_UP = 9,
        eSTAT_BUY = 10,
        eENCHANT_PERMISSION = 11,
		eENCHANT_FEE_SALE = 12,
		eCON_UP = 13,
		eIMP_UP = 14,
		ePUT_GUIDE = 15,
		ePERFECT_UP = 16,
		eDOUBLE_CHANCE = 17,
		eGAUGE_SPEED_DOWN = 18,
		eTERRAIN_USE = 19,					//효과는 별개로 두고 지형사용을 따로 둠
		eCONTROL_ZONE = 20,					//효과는 별개로 두고 컨트롤 타입 변화
		eIMPACT_GAUGE = 21,					//임팩트만
		eENCHANT_SUCCESS_UP = 22,			// 강화 성공한 후에만 사용 가능한 강화 강화재료
		eEXP_UP = 23,						// 경험치
		eGP_UP = 24,						// GP
		ePICS_UP = 25,						// 칩
		eCONSUME = 26,						// 칩 GP 머니
		eNOMARK = 27,						// 조준 없음
		eNOHEART = 28,						// Heart cost
		eLEVEL = 29,						// Level Up
		eIMP_MAX = 30,						// Hit MAX power up
		eBONUS_UP = 31,						// 보너스 게임 
		ePLAY_FREE = 32,					// 무료 플레이 아이템
		eMIN_LEVEL = 33,					// 플레이 가능 최소 레벨
		eVIP = 34,							// VIP 혜택 여부
		eDOUBLE = 35,						// 더블 찬스 이벤트 제공 여부
		eCHANCE_FREE = 36,					// 찬스게임 하트 무료 이벤트 제공 여부
        eHALLOWEEN_EVENT_BALL = 37,         // 할로윈 이벤트 전용 볼 꼬리
		eMULLIGAN = 38,						//멀리건
		eMULLIGAN_USE = 39,						//멀리건 사용 전용 장비
	}

	public enum eITEM_EFFECT_BUFF
	{
		eNONE = 0,         // 효과 없음
		eEVERYTIME = 1,	// 한판당 계속 적용
		eONETIME = 2,	// 6홀 한번만 적용		
	}

	public enum eITEM_EFFECT_COVER
	{
		eNO_COVER = 0,			// 없음
		eTEE_COVER = 1,			// 필드 진입 시 표시 숫자에 붙이기
		eLOUNGE_COVER = 2,		// 로비 표시 
		eAUTO_COVER = 3,		// 필드에서 표시하는 숫자에 붙이기
		eALL_COVER = 4,			// 모두 붙이기
	}

	#endregion 아이템 전용
	
	#region 업적
	#region 계급별
	/// <summary>
	/// CHAR_ALL is 0, so real grades run 1 to 9; CHAR_NONE is an alias of CHAR_GRADE_MAX (10), so
	/// 10 reads both as the bound and as no grade.
	/// </summary>
	public enum eCHAR_GRADE
	{
		CHAR_ALL = 0,
		CHAR_BEGINNER,
		CHAR_JUNIOR,
		CHAR_AMATEUR,
		CHAR_SEMIPRO,
		CHAR_PRO,
		CHAR_NATIONAL_PRO_B,
		CHAR_NATIONAL_PRO_A,
		CHAR_WORLD_PRO_B,
		CHAR_WORLD_PRO_A,
		CHAR_GRADE_MAX,
		CHAR_NONE = CHAR_GRADE_MAX,
	}
	#endregion
	#endregion 업적

	#region 우편관련

	public enum eMAIL_TYPE
	{
		NORMAL_MAIL = 0,
		CASH_MAIL,
		SYSTEM_MAIL,
		LEVELUP_MAIL,
		FRIENDAI_MAIL,
		FRIEND_GIFT_HEART_MAIL,
		VERSUS_REWARD_MAIL,
	}
	#endregion 우편관련
	
	#region 이벤트 버프 관련
	public enum eEVENT_BUFF_GROUP
	{
		EVENT_GROUP_NONE = 0,
		EVENT_GROUP_BONUS,					//플레이 보너스
		EVENT_GROUP_HEART,					
		EVENT_GROUP_DROP,
		EVENT_GROUP_SALE,
		EVENT_GROUP_SUCCESS,
		EVENT_GROUP_MAX,
	}

	/// <summary>
	/// Values are sparse and grouped by tens, so every new member needs an explicit number; an
	/// implicit one takes the previous value plus 1.
	/// </summary>
	public enum eEVENT_BUFF_TYPE
	{
		EVENT_TYPE_NONE = 0,

		EVENT_TYPE_GP = 11,					// GP
		EVENT_TYPE_EXP = 15,					//경험치
		EVENT_TYPE_CONSUME = 21,			//소모 내구도
		EVENT_TYPE_MULTIPLE = 25,			//여러가지 한번에 적용 중복 체크
		//  인챈트 관련
		EVENT_TYPE_NORMAL = 31,				//초급 재료
		EVENT_TYPE_ADVANCED = 32,			//중급 재료
		EVENT_TYPE_UNIQUE = 33,				//상급 재료
		EVENT_TYPE_RARE = 34,				//한정(레어) 재료
		EVENT_TYPE_LEGEND = 35,				//전설 재료
		EVENT_TYPE_ULTIMATE = 36,			//궁극 재료

		EVENT_TYPE_ENCHANT_GENERAL = 41,	//일반 강화 비용
		EVENT_TYPE_ENCHANT_LUXURY = 42,		//고가 강화 비용
		EVENT_TYPE_ENCHANT_SAFE = 43,		//안전 강화 비용

		EVENT_TYPE_MAX = 99,				
	}

    #endregion 이벤트 버프 관련

    #region 인앱 아이템 구매
    public enum eINAPP_TYPE
    {
        eINAPP_ = 0,
        eINAPP_NORMAL,
        eINAPP_FIRST,
        eINAPP_MONTH,
		eINAPP_LIMIT_A,
		eINAPP_LIMIT_B,
		eINAPP_LIMIT_C,
    }
    #endregion 인앱 아이템 구매

	#region 친구
	public enum eFRIEND_TYPE
	{
		FRIEND_ONE_SIDE = 0,
		FRIEND_BOTH_SIDE = 1,
		FRIEND_REQUEST = 2,
		FRIEND_RECOMMAND = 3,
	}
	#endregion 친구
  
	#region 채팅관련
	public enum eCHAT_TYPE
	{
		eCHAT_NONE = 0,
		eCHAT_NORMAL,
		eCHAT_GUILD,
		eCHAT_1VS1,
		eCHAT_ALL,
		eCHAT_MAX,
	}
	#endregion 채팅관련

	#region 에러처리
	/// <summary>
	/// ERR_n is 500 plus n, e.g. ERR_9 is 509.
	/// </summary>
	public enum eINTER_ERR_CODE
	{
		ERR_0 = 500,
		ERR_1,
		ERR_2,
		ERR_3,
		ERR_4,
		ERR_5,
		ERR_6,
		ERR_7,
		ERR_8,
		ERR_9,
	}
	#endregion

	#region 스타상자 이벤트

	#endregion 스타상자 이벤트

	#region 데일리 미션
	public enum eDAILY_EVENT_TYPE
	{
		DAILY_EVENT_NORMAL = 0,
		DAILY_EVENT_NEWUSER = 1,
		DAILY_EVENT_COMEBACK = 2,
	}
	public enum eDAILY_MISSION_LEVEL
	{
		INVALID_LEVEL = 0,
		EASY_LEVEL = 1,
		HARD_LEVEL = 2,
	}
	public enum eDAILYMISION_STATE
	{
		eDAILYMISION_READY = 0,
		eDAILYMISION_PROGRESS,
		eDAILYMISION_STAND,
	}
	public enum eMISSION_STATE
	{
		eMISSION_PROGRESS = 0,
		eMISSION_COMPLETE,
		eMission_REWAREDED,
	}
    public enum eHOLE_RESULT
    {
        NOTPLAY = 0,
        FIRST_,
        SECOND_,
        THIRD_,
        FOURTH_,
        FIFTH_,
        SIXTH_,
        SEVENTH_,
        EIGHTH_,
        NINETH_,
        TENTH_,

        /// <summary>
        /// Numbering restarts at 1, so WINNER, LOSE, DRAW, NON_PLAY and HOLEIN equal FIRST_ to
        /// FIFTH_, and only the context tells which reading applies. NON_PLAY is 4, not the 0 of
        /// NOTPLAY.
        /// </summary>
        WINNER = 1,
        LOSE,
        DRAW,
        NON_PLAY,
        HOLEIN,

        CUTOFF = 100,
	}
	
	/// <summary>
	/// 0 to 6 line up with System.DayOfWeek, where Sunday is 0, so a cast from DayOfWeek lands on
	/// the same day; 7 to 9 are day groups with no DayOfWeek counterpart.
	/// </summary>
	public enum eEVENT_BUFF_DAY 
	{
		EVENT_DAY_SUN = 0, 
		EVENT_DAY_MON = 1,	
		EVENT_DAY_TUE = 2,
		EVENT_DAY_WED = 3,
		EVENT_DAY_THU = 4,
		EVENT_DAY_FRI = 5,
		EVENT_DAY_SAT = 6,
		EVENT_DAY_ALL = 7,	
		EVENT_DAY_WEEKDAY = 8,	
		EVENT_DAY_WEEKEND = 9,	
	}

	/// <summary>
	/// NONE is 9999, not 0, so a default value is EVENT_GAMEMODE_STROKE; no mode must be set to
	/// NONE explicitly.
	/// </summary>
	public enum eEVENT_BUFF_GAMEMODE
	{
		EVENT_GAMEMODE_NONE = 9999,
		EVENT_GAMEMODE_STROKE = 0,
		EVENT_GAMEMODE_CONVENTION = 1,
		EVENT_GAMEMODE_TRESPASS = 2,
		EVENT_GAMEMODE_PVP1 = 3,
		EVENT_GAMEMODE_FRIENDS_STROKE = 4,
		EVENT_GAMEMODE_TOUR = 5,
		EVENT_GAMEMODE_CHANCE = 6,
		EVENT_GAMEMODE_ENCHANT = 7,
	}
	/// <summary>
	/// Values 1 to 4 match eGAME_TYPE, but 0, the default, has no name here, unlike GAME_TYPE_NONE;
	/// no type is 9999.
	/// </summary>
	public enum eEVENT_BUFF_GAMETYPE
	{
		EVENT_GAMETYPE_NONE = 9999,
		EVENT_GAMETYPE_SINGLE = 1,
		EVENT_GAMETYPE_FRIEND = 2,
		EVENT_GAMETYPE_USER_AI = 3,
		EVENT_GAMETYPE_MULTI = 4,
		EVENT_GAMETYPE_CHANCE = 5,
		EVENT_GAMETYPE_ENCHANT = 6,
		EVENT_GAMETYPE_FRIENDLYMATCH = 5,
	}
	public enum eEVENT_MATCH_MODE
	{
		EVENTMATCH_NONE_MODE = 0,
		EVENTMATCH_WORLDCAREER_MODE = 1,
		EVENTMATCH_DISTANCE_MODE = 2,
		EVENTMATCH_NOITEM_MODE = 3,
		EVENTMATCH_NOSKILL_MODE = 4,
	}

	/// <summary>
	/// Same layout as eCHAR_GRADE: RANK_ at 0, ranks 1 to 9, RANK_NONE an alias of RANK_MAX (10).
	/// </summary>
	public enum eRANK
	{
		RANK_ = 0,
		RANK_BEGINNER,
		RANK_JUNIOR,
		RANK_AMATEUR,
		RANK_SEMIPRO,
		RANK_PRO,
		RANK_NATIONAL_PRO_B,
		RANK_NATIONAL_PRO_A,
		RANK_WORLD_PRO_B,
		RANK_WORLD_PRO_A,
		RANK_MAX,
		RANK_NONE = RANK_MAX,
	}
    /// <summary>
    /// ABT_MAX is 4, the length of an array indexed by this enum or by AB.
    /// </summary>
    public enum eABILITY_TYPE
    {
        ABT_POWER = 0,
        ABT_CONTROL,
        ABT_IMPACT,
        ABT_SPIRIT,
        ABT_MAX
    }

    // 능력치 배열의 인덱스 (eABILITY_TYPE)
    public enum AB
    {
        POWER = eABILITY_TYPE.ABT_POWER,
        CONTROL = eABILITY_TYPE.ABT_CONTROL,
        IMPACT = eABILITY_TYPE.ABT_IMPACT,
        /// <summary>
        /// STAMINA is the AB name for ABT_SPIRIT (3); AB takes its values from eABILITY_TYPE, so
        /// reordering that enum moves these indexes too.
        /// </summary>
        STAMINA = eABILITY_TYPE.ABT_SPIRIT,
    }

    public enum eCHAR_NUMBER
    {
        NONE_CHAR = 0,
        EVE_CHAR,
        DAVID_CHAR,
        CHLOE_CHAR,
        MAX_CHAR
    }

    /// <summary>
    /// Values are implicit from 0, so the trailing numbers are not member values:
    /// COMPENSATION_POWERSHOT is 0, COMPENSATION_PAR is 9 and MAX_COMPENSATION_TYPE is 23.
    /// </summary>
    public enum eCOMPENSATION_TYPE
    {
        COMPENSATION_POWERSHOT = 0,     // 파워샷 1
        COMPENSATION_GOODSHOT,          // 굿 샷 2
        COMPENSATION_NICESHOT,          // 나이스 샷 4
        COMPENSATION_COOLIMPACT,        // 쿨 임팩트 8
        COMPENSATION_OB,                // OB 20
        COMPENSATION_FAIRWAY,           // FAIRWAY 20
        COMPENSATION_GREEN,             // GREEN 40
        COMPENSATION_NICEAPPROCH,       // 나이스 어프로치 20
        COMPENSATION_UNPLAYABLE,        // UN PLAYABLE 21
        COMPENSATION_PAR,               // PAR 300
        COMPENSATION_BIRDIE,            // BIRDIE 400
        COMPENSATION_EAGLE,             // EAGLE 500
        COMPENSATION_ALBATROSS,         // ALBATROSS 1000
        COMPENSATION_HOLEINONE,         // HOLE IN ONE 5000
		COMPENSATION_HOLEINONEOTHER,    // HOLE IN ONE (친구들이 보상)
		COMPENSATION_LONGPUTTING,		// 롱퍼팅
		COMPENSATION_CHIPIN,			// 칩인
		COMPENSATION_FIRSTHOLEIN,		// 첫홀 인
		COMPENSATION_LONGESTDRIVER,		// 최장 드라이버
		COMPENSATION_BESTAPPROCH,		// 베스트 어프로치
		COMPENSATION_LONGESTPUTTING,	// 롱퍼팅
		COMPENSATION_SKINS,				//스킨스 보상

		COMPENSATION_SCRATCH,			// 핸디캡 S3- S1 보상
        MAX_COMPENSATION_TYPE
    }

	/// <summary>
	/// GROUP_1 starts at 1 and GROUP_2 at 3, so the two share one numbering from 1 to 6 and
	/// FRIEND_BENEFIT_MAX is 7; a third GROUP_1 member would take 3 and clash.
	/// </summary>
	public enum eFRIEND_BENEFIT_GROUP_1
	{
		FRIEND_BENEFIT_LEVEL_UP = 1,
		FRIEND_BENEFIT_GRADE
	}

	public enum eFRIEND_BENEFIT_GROUP_2
	{
		FRIEND_BENEFIT_HOLE_IN = 3,
		FRIEND_BENEFIT_ALBORTROSS,
		FRIEND_BENEFIT_EAGLE,
		FRIEND_BENEFIT_NEW_RECORD,	// 신기록
		FRIEND_BENEFIT_MAX
	}

	public enum eBOAST_TYPE
	{
		BOAST_INVITATION,
		BOAST_HOLINONE,
		BOAST_GRADE,
		BOAST_NEWRECORD,
		BOAST_MAX
	}

	public enum eGUILD_LIST_TYPE
	{
		GUILD_LIST_RANK,		// 랭킹 순으로 경작팀을 알려줌
		GUILD_LIST_JOINABLE,	// 가입 가능한 경작팀을 알려줌
		GUILD_LIST_CREATED,		// 신규 생성된 경작팀 보여줌
		GUILD_LIST_JOINCREATED,	// 길드에 들어온 이후 시간 순으로 목록을 보여줌
		GUILD_LIST_MAX			
	}

	/// <summary>
	/// Members before QUALIFIED run 0 to 6; QUALIFIED is 100 and the four after it 101 to 104, so
	/// new members of the first group stay below 100.
	/// </summary>
	public enum eGUILDWAR_STATE
	{
		GUILDWAR_STATE_INVALID,
		GUILDWAR_STATE_MATCHING,	// 매칭 중, 매칭을 위해서 매칭 대기 패킷을 보냄
		GUILDWAR_STATE_PREPARE,		// 매치업, 길드전 준비창으로 진입
		GUILDWAR_STATE_PREPARE_CLEAN,// 매치업 정리, cs에서 길드전 puls정보를 준비, db에서 정리해줌, m_curPlayTeam까지 정리함 
		GUILDWAR_STATE_FIGHT,		// 개인전 진행 중, 길드전 경기창으로 이동
		GUILDWAR_STATE_SETTLE,		// 집계 중, 개인전으로 넘어감
		GUILDWAR_STATE_REST,		// 휴식 중, 개인전에서 다음 경기를 위한 휴식
		GUILDWAR_STATE_QUALIFIED = 100,		// 자격요건 충족
		GUILDWAR_STATE_UNQUALIFIED_NUM_OF_MEMBERS,// 사람 부족으로 인한 출전 못함.
		GUILDWAR_STATE_UNQUALIFIED_FAME,	// 명성치 낮음으로 인한 출전 못함.
		GUILDWAR_STATE_UNQUALIFIED_NEW_GUILD,// 신규 경작팀으로 인한 출전 못함.
		GUILDWAR_STATE_UNQUALIFIED_MATCHING_FAIL,// 매칭 실패.
	}
	public enum eGUILDWAR_MATCH_STATE
	{
		MATCH_STATE_NONE,
		MATCH_STATE_PLAYING,
		MATCH_STATE_PLAYED,
	}

	public enum eLIMITED_TYPE
	{
		eLIMITED_NORMAL = 0,
		eLIMITED_LEVELUP,
	}
	
	#endregion
	#region 럭키박스 관련
	public enum eSTARBOX_SPECIAL_DEDUCTION_ITEM_TYPE
	{
		eSPECIAL_OPEN = 0,
		eGAMEBOX,
		eTOUR_REWARD,
		eFRIEND_DOOR,
		eAUCTION
	}

    #endregion

    #region 우승컵 관련

    public enum eTROPHY_BOARD_DATA
    {
        eTBD_STATE = 0,             // open 상태
        eTBD_KIND = 1,              // 가챠가 아닌 구입 우승컵 갯수
        eTBD_NUM = 2,               // 획득한 우승컵 갯수
        eTBD_CNT = 3,               // 이 해리스 트로피 구현 되었는지 확인

        eTBD_MAX,
    }
    #endregion

	#region 개인성적 데이터
	public enum ePERSONAL_RECORD_DATA
	{
		ePR_STROKE_WIN_CNT = 0,
		ePR_STROKE_TOTAL_CNT,
		ePR_CONVENTION_WIN_CNT,
		ePR_CONVENTION_TOTAL_CNT,
		ePR_PVP_WIN_CNT,
		ePR_PVP_TOTAL_CNT,
		ePR_UNDEADCLASE_WIN_CNT,
		ePR_UNDEADCLASE_TOTAL_CNT,
		ePR_HOLEINONE_CNT,
		ePR_EAGLE_CNT,
		ePR_BIRDIE_CNT,
		ePR_HANDICAP,
		ePR_FAIRWAY_HIT_CNT,
		ePR_GREEN_HIT_CNT,
		ePR_DRIVER_DISTANCE,
		ePR_TOTAL_GAME_CNT,
		ePR_WIN_RATE,
		ePR_CRITICAL_HIT_CNT,
	}
	#endregion 개인성적 데이터

	#region 메이크업 관련
	public enum eBASE_BODY_TYPE		// DB에서 사용하는 enum (건들지 말것~)
	{
		BODY_FACE_TYPE = 0,			// 얼굴 타입
		BODY_FACE_SKIN,				// 얼굴 스킨색
		BODY_HAIR_TYPE,				// 머리 타입
		BODY_HAIR_SKIN,				// 머리 스킨 색
		BODY_MAX,					// MAX
	}

	#endregion 메이크업 관련
	#endregion // enum
 }
