namespace NetMessage
{
    // http 통신상의 사이즈 정의
    public class SIZE_DEFINE_KAKAO
    {
        /// <summary>
        /// Changing a const requires rebuilding every assembly that uses it, because const values
        /// are copied into the code that reads them.
        /// </summary>
        public const int MAX_ACCESSTOKEN_SIZE	    = 128;
	    public const int MAX_SDK_VER_SIZE		    = 8;
	    public const int MAX_PICTUREURL_SIZE	    = 128;
	    	
	    //kakao, 한번에 보낼수 있는 카카오프렌드 목록
	    public const int MAX_KAKAO_FRIEND_COUNT     = 100;
	    public const int MAX_KAKAO_FRIEND_DEVIDED_COUNT = 30;
    };
    
    // 소켓통신상의 사이즈 정의
    public class SIZE_DEFINE
    {
	    /// <summary>
	    /// Request buffers and CPacket.data are allocated at this size, so a serialized body longer
	    /// than 10240 bytes cannot fit.
	    /// </summary>
	    public const int MAX_PACKET_SIZE = 10240;           //10K
	    public const int MAX_HEADER_SIZE = 4;
	    public const int MAX_SEQUENCE_SIZE = 2;
	    public const int MAX_MD5HASH_SIZE = 32;
	    /// <summary>
	    /// 65535 is the largest ushort value.
	    /// </summary>
	    public const int MAX_BUF_SIZE = 65535;
	    public const int MAX_ID_SIZE = 18;
	    public const int MAX_NICKNAME = 30;
	    public const int MAX_ROOM_NAME = 30;
	    public const int MAX_ROOM_PASSWORD = 4;
	    public const int MAX_ROOMLIST_SLOT = 10;
	    /// <summary>
	    /// Any size used to lay out packet fields must stay equal on client and server. Otherwise
	    /// every later field is read at the wrong offset.
	    /// </summary>
	    public const int MAX_PLAYERS = 10;                  
        public const int MAX_AI_PLAYERS = 9;               //벙커방의 최대 인원 수 는 10명이나, AI플레이어는 9만 받는다.;
	    public const int MAX_OBSERVERS = 10;
	    public const int MAX_SHOT_X = 10;                   //한번에 몇 번 연속으로 샷이 가능한가.
	    public const int MAX_SHOT_XYZ = 3;
	    public const int MAX_SHOT_TIME = 10;
	    
	    public const int MAX_IP_SIZE = 32;
	    
	    public const int MAX_FASHION_SLOT_COUNT = 5;
	    public const int MAX_FASHION_COUNT = 360;
	    public const int MAX_CLUB_COUNT = 80;
	    public const int MAX_USE_COUNT = 60;
	    public const int MAX_USE_FUNCTION_COUNT = 80;//UseItemData에서 최대 갯수.
	    public const int MAX_GOLFBAG_COUNT = 32;
	    public const int MAX_CORVER_COUNT = 32;
	    public const int MAX_ETC_COUNT = 60;

	    public const int MAX_LOGINID_SIZE = 18;
	    /// <summary>
	    /// 18 - 1 = 17 characters, leaving one byte for the terminating null.
	    /// </summary>
	    public const int MAX_STARID_LEN = MAX_LOGINID_SIZE - 1;	// 로그인아이디 길이, 끝의 null 제외
	    public const int MAX_AUTH_SIZE = 32;
	    public const int MAX_SESSIONKEY_SIZE = 64;
	    public const int MAX_APPID_SIZE = 64;
	    public const int MAX_PERIOD_QUEST_SLOT_COUNT = 20;
	    
	    public const int MAX_COURSE_COUNT = 15;
	    public const int MAX_HOLE_COUNT = 18;       // GAMEDATA2와 같아야함.
	    public const int MAX_PVP_ROUND_CNT = 3;
	    	
	    public const int MAX_NOTICE_SIZE = 512;
	    public const int MAX_QUEST_BINARY_SIZE = 250;

        public const int MAX_PACKAGE_COUNT = 10;
        public const int MAX_MASTER_SKILL = 50;

	    /// <summary>
	    /// 999999999 is below int.MaxValue (2147483647), so it fits in an int.
	    /// </summary>
	    public const int MAX_GP = 999999999;
	    public const int MAX_STAR = 999999;
	    public const int MAX_HEART = 9999;
	    
	    //게임의 진행 정보를 일반적으로 저장하기 위한 스트럭쳐 변수;
	    //이전 HoleComplete, HoleChange 등으로 노는 정보가 컨버팅될 수 있따.;
	    //모든 정보는 일단 string으로 컨버팅한다. 추후에 서버에서 일일히 해석해서 넣기 때문.
	    public const int MAX_SINGLE_GAME_KEY_LEN = 64;

	    public const int MAX_ACHIEVE_COMPLETE_BINARY_SIZE = 28;
	    public const int MAX_ACHIEVE_PROGRESS_BINARY_SIZE = 600;

	    public const int MAX_COURCE_INDEX_SIZE			= 20;
	    public const int MAX_TEE_INDEX_SIZE				= 5;
	    public const int MAX_HOLECOMPLETE_SIZE			= 3;	
	    public const int MAX_COURCE_INDEX_VARIABLE_SIZE	= 1;
	    public const int MAX_TEE_INDEX_VARIABLE_SIZE	= 1;
	    public const int MAX_HOLECOMPLETE_VARIABLE_SIZE	= 5;
	    public const int MAX_FREE_ROUNDING_ONE_SIZE		= 31;
	    public const int MAX_FREE_ROUNDING_BINARY_SIZE	= 624;

        public const int MAX_FRIEND_COUNT = 99;
        public const int MAX_FRIEND_RECOMMEND_COUNT = (3);
        public const int MAX_FRIEND_REQUEST_COUNT = 49;
        public const int MAX_FRIEND_AI_COUNT = 49;
        public const int MAX_FRIEND_BENEFIT_GROUP_COUNT = 2; // 친구 추천 기능과 일반 보상 or  끝이 격주마다 오는 주간 보상
        public const int MAX_FRIEND_AI_REWARD_COUNT = 5;

	    public const int MAX_CONTENT_SIZE = 200;
	    public const int MAX_MAIL_COUNT	= 70;
	    public const int MAX_RECEIPTDATA_SIZE = 128; 
	    public const int MAX_PRODUCTID_SIZE = 128; 
	    public const int MAX_TRANSACTIONID_SIZE = 16; 
	    public const int MAX_TXID_SIZE = 128;  
	    public const int MAX_PURCHASETIME_SIZE = 32;
	    public const int MAX_TRID_SIZE = 32;
	    public const int MAX_PLASMA_ITEMID = 32;
	    public const int MAX_PLASMA_PAYMENTID_SIZE = 32; 
	    public const int MAX_PLASMA_PURCHASEID_SIZE = 128; 
	    public const int MAX_PLASMA_PURCHASETIME_SIZE = 32; 
	    public const int MAX_PLASMA_PURCHASE_URL_SIZE = 128;
	    public const int MAX_PLASMA_PARAM_SIZE = 128; 

	    public const int MAX_ENCHANT_RANK = 10;
	    public const int MAX_ENCHANT_TRY = 20;

        public const int MAX_USEITEM_COUNT = 9999;
        public const int MAX_ROUND_USEITEM_EXPENDCOUNT = 10;

        public const int MAX_BUFFINFO_COUNT = 64;
        public const int MAX_BUFFNAME_SIZE = 64;
        public const int MAX_BUFF_STIME_SIZE = 8;
        public const int MAX_BUFF_ETIME_SIZE = 8;

        public const int MAX_EVNETBARTYPE_SIZE = 32;        
	    public const int MAX_MACADDRESS_SIZE = 40;
	    public const int MAX_TERMINALMODEL_SIZE = 40;
	    public const int MAX_OS_VERSION_SIZE = 40;
	    public const int MAX_APP_VERSION_SIZE = 40;
	    public const int MAX_PVP_RANK_SIZE = 50;

	    public const int MAX_CHANCE_GET_ITEM = 6;
	    public const int MAX_CHANCE_LEGEND_GAIN_INFO= 10;

		public const int MAX_TOURNEY_ROUND_COUNT = 4;
		public const int MAX_TOURNEY_PLAYER_COUNT = 49;	// 최대 토너먼트 매치 플레이어수+1 49명
		public const int MAX_TOUR_RANK_COUNT = 50;
		public const int MAX_TROPHY_COUNT =	50;	// 최대 표창전참가인원/Round+토너먼트참가 보상 토너먼트참가 보상은 -1에하도록함

		//추천인 관련 사이즈.
		public const int MAX_SPIDER_CODE_SIZE			= 11;
		public const int MAX_SPIDER_REWARDID_SIZE		= 7;
		/// <summary>
		/// 7 bytes times 20 rewards gives 140 bytes.
		/// </summary>
		public const int MAX_SPIDER_REWARD_COUNT		= 20; //size : 7 * 20req

		// block_list 최대값 CSU_CQ_FRIENDS_BLCOK_LIST 50
		public const int MAX_FRIEND_BLOCK_LIST_COUNT	= 50;
		public const int MAX_FRIEND_DEVIDED_COUNT       = 50;

		public const int MAX_COUPON_EVENT				= 10;

		// In App Bonus
		public const int MAX_INAPPBONUS_SIZE			= 200;

		//Voice Chat
		public const int MAX_CHAT_SIZE					= 150;

		//title for flashpush
		public const int MAX_TITLE_SIZE					= 50;

		//WorldRank Packet size
		public const int MAX_WORLDRANK_ROUND_COUNT		= 70;	//Sunday or Wednesday
		/// <summary>
		/// Must not exceed MAX_WORLDRANK_RANK_COUNT: 25 of the 100 are sent.
		/// </summary>
		public const int MAX_WORLDRANK_RANK_SEND_COUNT	= 25;	// Lobby - WorldRank 25 top
		public const int MAX_WORLDRANK_RANK_COUNT		= 100;	//Rank Amount
		public const int MAX_WORLDRANK_RANK_STANDARD_COUNT = 10;	//Standard Rank Amount
		public const int MAX_WORLDRANK_LAST_WEEK_WINNER_COUNT = 3;

		//Daily Mission
        public const int MAX_MISSION_COUNT = 10;

		//길드 
		public const int MAX_GUILD_NAME = 13;					// 길드명
		/// <summary>
		/// Raw bytes, not characters.
		/// </summary>
		public const int MAX_GUILD_EMBLEM_BINARY_SIZE = 64;	// 길드 그림 64Bye 
		public const int MAX_GUILD_RANK_HISTORY_COUNT = 7;		// 길드 홈에서 보여지는 최근 랭킹 순위(1주일만큼만)
		public const int MAX_GUILD_MISSION_HISTORY_COUNT = 7;	// 길드 홈에서 보여지는 최근 길드 미스션 점수(1주일만큼만)
		public const int MAX_GUILD_MEMBER = 100;				// 길드 최대 사람수
		public const int MAX_GUILDLIST_COUNT = 10;				// 길드 리스트 노출 수
		public const int MAX_GUILD_MESSAGE_TEXT_SIZE = 100;		// 길드원 쪽지 길이
		public const int MAX_GUILD_NOTICE_SIZE = 100;			// 길드 공지 길이 (GUILD_NOTICE)

		public const int MAX_GUILD_MESSAGE_BOARD_SIZE = 200;	// 길드 게시판
		public const int MAX_GUILD_MESSAGE_PAGE_COUNT = 10;		// 길드 쪽지/게시판

		public const int MAX_GUILD_WAIT_MEMBER_COUNT = 50;			// 길드 가입 대기자
		public const int MAX_GUILD_REGISTERED_MEMBER_COUNT = 50;	// 길드 전/예선 랭커 명단

		public const int MAX_GUILD_MATCH_LEAGUE_COUNT = 3;			// 상급/중급/하급
		public const int MAX_GUILD_MATCH_RANKER_COUNT = 10;			// 길드 기사단

		public const int MAX_GUILDWAR_HISTORY_COUNT = 100;			// 길드전 결과

		public const int MAX_ITEMSKILLUP_MAT_COUNT = 10;				// 아이템 스킬업 기본 재료 10개

		public const int MAX_SPONSOR2_MISSION_COUNT = 7;

		public const int MAX_SPONSOR2_LIST = 11;

		public const int MAX_CDN_URL_SIZE = 100;			// cdn url 최대 크기
		public const int MAX_CDN_FILENAME_SIZE = 32;		// cdn file 최대 크기
		public const int MAX_CDN_CLIENTTYPE_SIZE = 16;		// 클라이언트 최대 크기
		public const int MAX_CDN_ASSET_COUNT = 4;

		public const int MAX_EVENTMATCH_RANK_COUNT = 100;		// 이벤트 매치 랭크 최대 인원.
		public const int MAX_EVENTMATCH_INFO_COUNT = 30;		// 최대 이벤트 매치 수
		/// <summary>
		/// Its existing comment says it is also used as the number of personal reward entries, so
		/// changing it affects both uses.
		/// </summary>
		public const int MAX_EVENTMATCH_PERSONAL_COUNT = 100000;	// 개인랭킹 수, 개인 수령정보 수로도 사용한다.

    }

}
