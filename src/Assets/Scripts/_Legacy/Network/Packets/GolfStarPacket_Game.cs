namespace NetMessage
{
    /// <summary>
    /// 게임* 패킷의 서버→클라이언트 응답 코드 목록
    /// </summary>
    public enum eSERVER_GAME_ANS
    {
        /// <summary>
        /// Only member with an explicit value. Every later member is 22000 plus its position, so
        /// the order of this list is the code set agreed with the server. Inserting, removing or
        /// reordering a member shifts every code below it, so add new members after the last one.
        /// </summary>
        GAME_ANS_NONE = 22000,									// Unknown 패킷

        /// <summary>
        /// First implicit value, 22001. Each following member adds one, whatever blank lines or
        /// comments sit between them.
        /// </summary>
        GAME_ANS_CONNECT_AUTH,									// 인증 정보 요청 응답 : 인증서버
        GAME_ANS_LOGIN_AUTH,									// 로그인 인증 요청 응답 : 게임서버
        GAME_ANS_RECONNECT,										// Resend Login Packet

        GAME_ANS_USER_INFO,										// User 정보 응답
        GAME_ANS_CHAR_INFO,										// Character 정보 응답
        /// <summary>
        /// Not the same code as GAME_ANS_CREATE_CHAR further down. This one is 22006, that one is
        /// 22145.
        /// </summary>
        GAME_ANS_CHAR_CREATE,									// Character 생성요청 응답

        /// <summary>
        /// Not the same code as GAME_ANS_DELETE_CHAR further down. This one is 22007, that one is
        /// 22146.
        /// </summary>
        GAME_ANS_CHAR_DELETE,											// Character 삭제요청 응답

        
        GAME_ANS_CHANNEL_LIST,									// 채널 목록 요청 응답
        GAME_ANS_CHANNEL_MOVE,									// 채널 이동 요청 응답
        GAME_ANS_CURRENTCHANNEL_ENTER,							// 현재 채널로 입장 요청 응답
        GAME_ANS_CHANNELSELECT_ENTER,							// 선택한 채널로 입장 요청 응답

		GAME_ANS_LOUNGE_ENTER,									// 로비 입장 요청 응답	
        GAME_ANS_LOUNGE_LEAVE,									// 로비 이탈 요청 응답
		GAME_ANS_LOUNGE_LIST,									// 로비 목록 요청 응답
        GAME_ANS_LOUNGE_CHAR_LIST,								// 캐릭터 목록 요청 응답
        GAME_ANS_LOUNGE_RETURN,									// 메인로비로 돌아가기 요청 응답
        GAME_ANS_MOVE,											// 캐릭터 이동 요청 응답

        GAME_ANS_CHAT,											// 채팅 요청 응답

		GAME_ANS_SHOP_ENTER,									// 상점 입장 응답
		GAME_ANS_SHOP_LEAVE,									// 상점 퇴장 응답

        GAME_ANS_ROOM_LIST,										// 방 목록 요청 응답
        GAME_ANS_ROOM_LIST_CANCEL,								// 방 목록 취소 요청 응답
        GAME_ANS_WAIT_CONVENTION_ROOM_LIST,						// 참가신청 방 목록 응답
        GAME_ANS_ROOM_CREATE,									// 방 생성 요청 응답
        GAME_ANS_ROOM_JOIN,										// 방 참가 요청 응답
        GAME_ANS_ROOM_QUICKJOIN,								// 방 빠른 참가 요청 응답
        GAME_ANS_ROOM_SEARCHJOIN,								// 방 검색 참가(비밀번호) 요청 응답
        /// <summary>
        /// Its own comment says this packet is never sent, but the member still holds 22028.
        /// Dropping it would move GAME_ANS_ROOM_LEAVE from 22029 to 22028 and shift every later
        /// code down by one.
        /// </summary>
        GAME_ANS_ROOM_INVITE,									// 방 참가 초대 요청 응답 (This Packet does not exist, InviteRequest is Notify)
        GAME_ANS_ROOM_LEAVE,									// 방 나가기 요청 응답
        GAME_ANS_ROOM_KICKOUT,									// 방 강퇴 요청 응답
        GAME_ANS_ROOM_TEAMCHANGE,								// 방 팀 이동 요청 응답
        GAME_ANS_ROOM_SETTING,									// 방 설정 변경 요청 응답
        GAME_ANS_ROOM_READY,									// 방 시작 준비 완료 응답
        GAME_ANS_ROOM_START,									// 방 시작 요청 응답

		GAME_ANS_GAME_PVP_CHOICE,								// 대결방 PvE/PvP결정 요청 응답
        GAME_ANS_GAME_LOADING,									// 게임 로딩 완료 응답
        GAME_ANS_GAME_HOLE_PLAY,								// 현재 홀 플레이 시작, 다음 홀 플레이 시작 요청 응답
        GAME_ANS_GAME_SHOT,										// 샷 요청 응답
        GAME_ANS_GAME_SHOT_EX,									// 샷 요청 확장 응답
        GAME_ANS_GAME_SHOT_EX2,									// 샷 요청 확장2 응답
        GAME_ANS_GAME_SHOT_RESULT,								// 샷 정보 확인 요청 응답




        /// <summary>
        /// Follows GAME_ANS_GAME_SHOT_RESULT (22041) directly as 22042, because the blank lines
        /// above hold no values.
        /// </summary>
        GAME_ANS_GAME_SHOT_MOTION,								// 샷 모션 완료 응답
        GAME_ANS_GAME_SHOT_CELEBRATION,							// 홀인 완료 연출 완료 응답
        GAME_ANS_GAME_SHOT_TIMEOVER,							// 샷시간 초과 응답
        GAME_ANS_GAME_SHOT_ANGLE,								// 판타지존 방향 설정 응답
		GAME_ANS_GAME_UNPLAYABLE,								// 접속 불량 게임 종료 요청 응답
		GAME_ANS_GAME_CUTOFF,									// 컷오프 게임 종료 요청
				
        GAME_ANS_CHAR_DETAIL_INFO,								// 캐릭터 상세 정보 응답
        GAME_ANS_SET_CHAR_ABILITY,								// 캐릭 능력치 저장 요청 응답
        GAME_ANS_SKILL_BUY,										// 캐릭 능력치 구매 요청 응답
        GAME_ANS_SET_SKILL_INFO,								// 능력치 저장 확인 응답

		GAME_ANS_QUEST_ACCEPT,									// 퀘스트 구독 요청 응답
		GAME_ANS_QUEST_COMPLETE,								// 퀘스트 완료 요청 응답
		GAME_ANS_QUEST_ABANDON,									// 퀘스트 포기 요청 응답
		GAME_ANS_QUEST_UPDATE,									// 퀘스트 정보 갱신 요청 응답

        GUILD_ANS_GUILD_MEMBER_CONNECT,							// 길드원 접속여부 알림 응답
		/// <summary>
		/// GUILD_ANS_GUILD_LIST is 22057, a different code from GAME_ANS_GUILD_LIST (22403) in the
		/// later guild block. A handler must switch on the exact member the server sends.
		/// </summary>
		GUILD_ANS_GUILD_LIST,									// 길드 리스트 요청 응답
        /// <summary>
        /// The GUILD_ANS_GUILD_* run here (22056 to 22088) and the GAME_ANS_GUILD_* run near the
        /// end are separate codes. For example, GUILD_ANS_GUILD_CREATE is 22058 and
        /// GAME_ANS_GUILD_CREATE is 22399.
        /// </summary>
        GUILD_ANS_GUILD_CREATE,									// 길드 생성 요청 응답
        GUILD_ANS_GUILD_CHECK_NAME,								// 길드 이름 확인 요청 응답
        GUILD_ANS_GUILD_CHECK_ADDRESS,							// 길드 주소 확인 요청 응답
        GUILD_ANS_GUILD_INFO,									// 길드 정보 요청 응답
        GUILD_ANS_GUILD_REQUESTJOIN,							// 길드 가입 요청 요청 응답
        GUILD_ANS_GUILD_MEMBER_LIST,							// 길드 멤버 리스트 요청 응답
        GUILD_ANS_GUILD_JOIN_REQUEST,							// 길드 가입 신청자 요청 요청 응답
        GUILD_ANS_GUILD_JOIN,									// 길드 가입 수락 요청 응답
        GUILD_ANS_GUILD_INVITE_REQUEST,							// 길드 초대 요청 요청 응답
        GUILD_ANS_GUILD_INVITE,									// 길드 초대 수락 요청 응답
        GUILD_ANS_GUILD_LEAVE,									// 길드 나가기 요청 응답
        GUILD_ANS_GUILD_KICKOUT,								// 길드 강퇴 요청 응답
        GUILD_ANS_GUILD_DISPERSE,								// 길드 해체 요청 응답
        GUILD_ANS_GUILD_DISPERSE_CANCEL,						// 길드 해체 취소 요청 응답
        GUILD_ANS_GUILD_DISPERSE_CHECK,							// 길드 해체 조건 체크 응답
        GUILD_ANS_GUILD_CHANGE_MASTER_REQUEST,					// 길드장 변경 요청 요청 응답
        GUILD_ANS_GUILD_CHANGE_MASTER,							// 길드장 변경 승인 요청 응답
        GUILD_ANS_GUILD_CHANGE_MASTER_REJECT,					// 길드장 변경 거부 요청 응답
		GUILD_ANS_GUILD_CHANGE_NOTICE,							// 길드 공지 변경 요청 응답
		GUILD_ANS_GUILD_LEVELUP,								// 길드 레벨업 요청 응답
       	GUILD_ANS_GUILD_CHANGE_INTRO,							// 길드 소개 변경 요청 응답
		GUILD_ANS_GUILD_CHANGE_JOIN,							// 길드 승인 해제 요청 응답

		GUILD_ANS_GUILD_MEMBER_INFO,							// 길드 멤버 정보 요청 응답
		GUILD_ANS_GUILD_MEMBER_GRADEDOWN,						// 길드 멤버 등급 다운 요청 응답
		GUILD_ANS_GUILD_MEMBER_GRADEUP,							// 길드 멤버 등급 업 요청 응답
		GUILD_ANS_GUILD_CHAT,									// 길드 채팅 요청 응답
		GUILD_ANS_GUILD_CHANGE_ADDRESS,							// 길드 주소 변경 요청 응답
		GUILD_ANS_GUILD_CHANGE_MARK,							// 길드 마크 변경 요청 응답

		GUILD_ANS_GUILD_STORE_GMONEY,							// 길드 골드 예치 요청 응답
		GUILD_ANS_GUILD_TAKE_GMONEY,							// 길드 골드 인출 요청 응답
		GUILD_ANS_GUILD_MEMBER_MEMO,							// 길드원 메모 갱신 요청 응답

        /// <summary>
        /// Marked obsolete but still holds 22089. Removing it would move
        /// GAME_ANS_ROOM_WAITPLAYERJOIN from 22090 to 22089 and shift every later code too.
        /// </summary>
        GAME_ANS_ROOM_OBSERVERJOIN,								// 옵져버로 입실 정보 (Obsolete)
        GAME_ANS_ROOM_WAITPLAYERJOIN,							// 대기자로 입실 정보 (Notify Only)
        GAME_ANS_ROOM_GAMEHISTORY,								// 게임 히스토리 및 캐릭터 정보 (Notify Only)
        GAME_ANS_ROOM_VISUALOBSERVER,							// 현재 방의 관람자 갯수 갱신 (Notify Only)

		GAME_ANS_RANGE_LOBBY_ENTER,								// 연습장 로비 입장 응답
		GAME_ANS_RANGE_LOBBY_LEAVE,								// 연습장 로비 퇴장 응답
		GAME_ANS_RANGE_SELECT,									// 연습장 종류 선택 요청 응답
		GAME_ANS_RANGE_ENTER,									// 연습장 입장 요청 응답
		GAME_ANS_RANGE_LEAVE,									// 연습장 퇴장 요청 응답
		GAME_ANS_RANGE_PRACTICE_MODE,							// 연습 모드 전환 요청 응답

		GAME_ANS_RANGE_SHOT,									// 연습장 샷 요청 응답
		GAME_ANS_RANGE_SHOT_RESULT,								// 연습장 샷 결과 요청 응답
		GAME_ANS_RANGE_SHOT_TIMEOVER,							// 연습장 샷 타임오버 요청 응답

		GAME_ANS_CHAR_SELECT_ENTER,								// 케릭터 선택창 정보 응답
		GAME_ANS_CHAR_SELECT_LEAVE,								// 케릭터 선택창 정보 응답

		GAME_ANS_FASHION_BUY,									// 피복류 구입 요청 응답
		GAME_ANS_FASHION_SELL,									// 피복류 판매 요청 응답
		GAME_ANS_FASHION_BREAK,									// 피복류 폐기 요청 응답
        GAME_ANS_FASHION_USE_START,								// 피복류 시간 제한 시작 응답
		GAME_ANS_FASHION_EQUIP,									// 피복류 장착 요청 응답
		GAME_ANS_FASHION_RELEASE,								// 피복류 해제 요청 응답
		GAME_ANS_FASHION_ALL_EQUIP,								// 피복류 속옷 전체 장착 요청 응답
		GAME_ANS_FASHION_ALL_RELEASE,							// 피복류 속옷 전체 해제 요청 응답
        GAME_ANS_FASHION_ABTENCHANT,							// 품질 강화 피복류 요청 응답
        GAME_ANS_FASHION_PERIODENCHANT,							// 기간 강화 피복류 요청 응답
        GAME_ANS_FASHION_GRADEENCHANT,							// 등급 강화 피복류 요청 응답
        GAME_ANS_FASHION_ENCHANTMAX,							// 강화 확장 피복류 요청 응답

        GAME_ANS_CLUB_BUY,										// 클럽웨어 구매 요청 응답
        GAME_ANS_CLUB_SELL,										// 클럽웨어 판매 요청 응답
        GAME_ANS_CLUB_BREAK,									// 클럽웨어 폐기 요청 응답
        GAME_ANS_CLUB_USE_START,								// 클럽웨어 시간 제한 시작 요청 응답
        GAME_ANS_CLUB_EQUIP,									// 클럽웨어 장착 요청 응답
        GAME_ANS_CLUB_RELEASE,									// 클럽웨어 해제 요청 응답
        GAME_ANS_CLUB_ABTENCHANT,								// 품질 강화 클럽 요청 응답
        GAME_ANS_CLUB_PERIODENCHANT,							// 기간 강화 클럽 요청 응답
        GAME_ANS_CLUB_GRADEENCHANT,								// 등급 강화 클럽 요청 응답
        GAME_ANS_CLUB_ENCHANTMAX,								// 강화 확장
        
        GAME_ANS_GOLFBAG_BUY,									// 클럽백 구매 요청 응답
        GAME_ANS_GOLFBAG_SELL,									// 클럽백 판매 요청 응답
        GAME_ANS_GOLFBAG_EQUIP,									// 클럽백 장착 요청 응답
        GAME_ANS_GOLFBAG_RELEASE,								// 클럽백 해제 요청 응답

		GAME_ANS_USE_BUY,										// 소모품 구입 요청 응답
		GAME_ANS_USE_SELL,										// 소모품 판매 요청 응답
		GAME_ANS_USE_EQUIP,										// 소모품 스킬 장착 요청 응답
		GAME_ANS_USE_RELEASE,									// 소모품 스킬 해제 요청 응답
		GAME_ANS_USE_BREAK,										// 소모품 폐기 요청 응답
		GAME_ANS_USE_EXPEND,									// 소모품 사용 요청 응답
		GAME_ANS_USE_FUNCTION_BUY,								// 소모품 상점 이용 요청 응답

		GAME_ANS_ETC_BUY,										// 기타 구입 요청 응답
		GAME_ANS_ETC_SELL,										// 기타 판매 요청 응답
		GAME_ANS_ETC_BREAK,										// 기타 폐기 요청 응답
        GAME_ANS_ETC_EXPEND,									// 기타 사용 요청 응답
        GAME_ANS_PACKAGE_BUY,									// 조합 품목 상점 구입 요청 응답

        GAME_ANS_CSAUTH,										// CS로그인 인증 응답
        
        GAME_ANS_SELECT_CHARLIST,								// 캐릭터 목록 확인 응답 (Notify Only)
        GAME_ANS_SELECT_CHAR,									// 캐릭터 선택 요청 응답
        GAME_ANS_CREATE_CHAR,									// 캐릭터 생성 응답
        GAME_ANS_DELETE_CHAR,									// 캐릭터 삭제 응답
        GAME_ANS_TRADE_ITEM,									// 아이템 거래 응답
		GAME_ANS_TRADE_ADMIT,									// 아이템 거래 승인 응답
		GAME_ANS_TRADE_ADD,										// 아이템 교환 추가 응답
		GAME_ANS_TRADE_DELETE,									// 아이템 교환 제거 응답
		GAME_ANS_TRADE_GMONEY,									// 아이템 교환 겟돈 변경 응답
		GAME_ANS_TRADE_CONFIRM,									// 아이템 교환 승인 응답
		GAME_ANS_TRADE_CANCEL,									// 아이템 교환 거래취소 응답

		GAME_ANS_PROMOTION_TEST_APPLY,							// 프로모션 이원목 응모 요청 응답
		GAME_ANS_PROMOTION_INFO,								// 프로모션 이원목 응모 정보 요청 응답

		GAME_ANS_TUTORIAL_REWARD,								// 튜토리얼 완료 보상 요청 응답

        GUILD_ANS_GUILD_INVITE_REJECT,							// 길드 초대 거부 요청 응답
        GUILD_ANS_GUILD_MEMBER_POS,								// 길드 원 위치 요청 응답
    // 길드 창고 추가 프로토콜
		GUILD_ANS_GUILD_WAREHOUSE,	//	= 22159,				// 길드 창고 정보 양식

		GUILD_ANS_GUILD_STORE_CLUB,	//	= 22160,				// 길드 창고에 벙커샷 강화 클럽 예치
		GUILD_ANS_GUILD_TAKE_CLUB,	//	= 22161,				// 길드 창고에 벙커샷 강화 클럽 인출

		GUILD_ANS_GUILD_STORE_FASHION,	//	= 22162,			// 길드 창고에 벙커샷 강화 피복 예치
		GUILD_ANS_GUILD_TAKE_FASHION,	//	= 22163,			// 길드 창고에 벙커샷 강화 피복 인출

		GUILD_ANS_GUILD_STORE_USE,	//	= 22164,				// 길드 창고에 벙커샷 강화 소모품 예치
		GUILD_ANS_GUILD_TAKE_USE,	//	= 22165,				// 길드 창고에 벙커샷 강화 소모품 인출

		GUILD_ANS_GUILD_STORE_ETC,	//	= 22166,				// 길드 창고에 벙커샷 강화 기타 예치
		GUILD_ANS_GUILD_TAKE_ETC,	//	= 22167,				// 길드 창고에 벙커샷 강화 기타 인출
		
		GUILD_ANS_GUILD_TEAM_LIST,	// = 22168            // 길드대항전 팀 리스트 정보
		GUILD_ANS_GUILD_TEAM_LIST_CANCEL,	//	= 22169  // 길드대항전 팀 리스트 캔슬
		GUILD_ANS_GUILD_TEAM_CREATE	,	//	= 22170	    // 길드대항전 팀 생성
		GUILD_ANS_GUILD_TEAM_JOIN	,	//	= 22171	    // 길드대항전 팀 참가
		GUILD_ANS_GUILD_TEAM_LEAVE	,	//	= 22172	    // 길드대항전 팀 나가기
		GUILD_ANS_GUILD_TEAM_MEMBER_INVITE,	// = 22173	// 길드대항전 팀원 초대
		GUILD_ANS_GUILD_TEAM_MEMBER_KICKOUT,	// = 22174	// 길드대항전 팀원 추방
		GUILD_ANS_GUILD_TEAM_CHANGE_LEADER,	// = 22175	// 길드대항전 팀장 변경
		GUILD_ANS_GUILD_TEAM_SETTING,	//	= 22176        // 길드대항전 팀 환경 설정
		GUILD_ANS_GUILD_TEAM_ROOM_LEAVE,	// = 22177    // 길드대항전 룸 나가기
		GUILD_ANS_GUILD_TEAM_INVITE,	//	= 22178        // 길드대항전 초대
		GUILD_ANS_GUILD_TEAM_CHAT,	//	= 22179            // 길드대항전 채팅

		/// <summary>
		/// Counts to 22180. Like every member, its code depends on how many members come before it,
		/// so an insertion anywhere above changes the keepalive code the client handles.
		/// </summary>
		GAME_ANS_KEEPALIVE,	// = 22180					    // 비우면 안된다.       //keepalive

		GAME_ANS_CASH_BALANCE,	// = 22181	                // 캐시 충전 상태 확인
		GAME_ANS_CASH_FASHION_BUY,	// = 22182              // 캐시 피복류 구입 요청
		GAME_ANS_CASH_CLUB_BUY,	// = 22183                  // 캐시 클럽 구입 요청
		GAME_ANS_CASH_USE_BUY,	// = 22184                  // 캐시 소모품 구입 요청
		GAME_ANS_CASH_ETC_BUY,	// = 22185                  // 캐시 기타 구입 요청

		GUILD_ANS_GUILD_ROOM_LIST,	//	= 22186                   // 길드 연습장 리스트
		GUILD_ANS_GUILD_ROOM_LIST_CANCEL,	// = 22187              // 길드 연습장 리스트 캔슬,

		GAME_ANS_GAME_RECORD,	//	= 22188                      // 게임 전적 정보
		GAME_ANS_GAME_RECORD_COURSE,	// = 22189                  // 코스 전적 정보
		GAME_ANS_GAME_RECORD_OTHER_CHAR,	// = 22190              // 타 유저 게임 전적 정보
		GAME_ANS_GAME_RECORD_COURSE_OTHER_CHAR,	// = 22191              // 타 유저 코스 전적 정보
		GAME_ANS_SEARCH_CHAR,	// = 22192                      // 캐릭터 검색
		GAME_ANS_FEE_ENCHANT_RANK,	// = 22193                  // 강화 장비 랭킹(피복류)
		GAME_ANS_CLUB_ENCHANT_RANK,	// = 22194                  // 강화 장비 랭킹(클럽류)
		GAME_ANS_FASHION_ENCHANT_RANK,	// = 22195              // 강화 장비 랭킹(클럽백)
		GAME_ANS_MASTER_RANKING,	// = 22196                  // 달인 랭킹 정보
		GAME_ANS_AVGSCORE_RANKING,	// = 22197                  // 스코어 랭킹 정보
		GAME_ANS_PERFACTRATIO_RANKING,	// = 22198              // 차지 샷 랭킹 정보
		GAME_ANS_SHOTDIST_RANKING,	// = 22199                  // 장타 랭킹 정보
        GAME_ANS_COURSE_RANKING,	// = 22200                  // 코스별 랭킹 정보

		GAME_ANS_ITEM_RELEASE,	// = 22201                      // 강화(갈량/서천) 재료 아이템 장착 해제

		GAME_ANS_NUMBER_OF_EXTEND_TICKETS,	// = 22202          // 잔디(클럽웨어) 이용기간 연장 티켓 갯수 반환
		GAME_ANS_CLUB_EXTEND_PERIOD,	//	= 22203                   // 클럽웨어 이용기간 연장
		/// <summary>
		/// Has no value note. By count it is 22204, which puts
		/// GUILD_ANS_GUILD_MEMBERLIMIT_INCREMENT at 22205 and leaves GAME_ANS_OPEN_MAILBOX at the
		/// 22206 noted below.
		/// </summary>
		GAME_ANS_FASHION_EXTEND_PERIOD,									// 피복류 이용기간 연장
        /// <summary>
        /// Counts to 22205. It is a different code from GAME_ANS_GUILD_MEMBER_LIMIT_INCREASE, which
        /// is 22408.
        /// </summary>
        GUILD_ANS_GUILD_MEMBERLIMIT_INCREMENT,                          // 길드 인원 수 증가 요청 응답

		GAME_ANS_OPEN_MAILBOX,	// = 22206	                // 우편함 확인 응답
		GAME_ANS_READ_MAIL,	// = 22207		                // 우편 확인 응답
		GAME_ANS_DELETE_MAIL,	// = 22208		            // 우편 삭제 응답
		GAME_ANS_RECV_MAILITEM,	// = 22209		            // 우편 수령(재화/아이템) 응답
		GAME_ANS_SEND_MAIL,	// = 22210		                // 우편 보내기 응답
		GAME_ANS_SEND_PRESENT,	// = 22211		            // 우편 선물 보내기 응답
		GAME_ANS_USE_PACKAGE_OPEN,	// = 22212		        // 조합 상자 열기

		GAME_ANS_ETC_COMPOSE,	// = 22213		            // 재료 아이템 조합
		GAME_ANS_CASH_BUY,	// = 22214		                // 캐시 상품 구입 요청 응답
		GAME_ANS_CASH_PRESENT,	// = 22215		            // 캐시 상품 선물 요청 응답
		GAME_ANS_CLUB_RENT,	// = 22216		                // 클럽웨어 대여 서비스

		GAME_ANS_GUILD_RANKING,	// = 22217                  // 길드 랭킹 정보

		GAME_ANS_AUCTION_ENTER,	// = 22218                  // 장보기 입성
		GAME_ANS_AUCTION_LEAVE,	// = 22219                  // 장보기 퇴장
		GAME_ANS_AUCTION_REGIST,	// = 22220              // 장보기 입찰 등록
		GAME_ANS_AUCTION_REGIST_CANCEL,	// = 22221          // 장보기 입찰 등록 만기
		GAME_ANS_AUCTION_SEARCH, //	= 22222                   // 장보기 판매 목록 조회
		GAME_ANS_AUCTION_BID, //	= 22223                      // 장보기 입찰 
		GAME_ANS_AUCTION_BID_CANCEL,	// = 22224              // 장보기 입찰 취소
		GAME_ANS_AUCTION_IMMEDIATE_BUY,	// = 22225              // 장보기 즉시 구입
		GAME_ANS_AUCTION_BID_LIST,	// = 22226                  // 장보기 입찰 등록 목록 조회
		GAME_ANS_AUCTION_SALE_LIST,	// = 22227                  // 장보기 판매 등록 목록 조회

		GAME_ANS_TOUR_REGIST,	// = 22228                      // 대회 지원
		GAME_ANS_TOURNAMENT_JOIN,	// = 22229                  // 대회 참가
		
		GAME_ANS_TOUR_RANKING,	// = 22230                      // 대회 랭킹
		GAME_ANS_TOURNAMENT_RANKING,	// = 22231              // 결승전 대회 랭킹
		GAME_ANS_TOURNAMENT_SCORE,	//	= 22232                   // 대회 점수
		GAME_ANS_TOURNAMENT_ROUND_JOIN,	// = 22233              // 대회 라운드 참가
		GAME_ANS_TOURNAMENT_UNREGIST_ROUND,	// = 22234          // 대회 라운드 참가 취소
		GAME_ANS_TOURNAMENT_SCRATCH_OPEN,	// = 22235          // 대회 스크래치 오픈

		GAME_ANS_GOLFSTAR_MILEAGE_EXPEND,	// = 22236          // 핸디 지급 
		GAME_ANS_HANDICAP_INFO,	// = 22237                      // 핸디 적용 정보 
		GAME_ANS_HANDICAP_APPLY,	// = 22238                  // 핸디 적용, 해제 

		GAME_ANS_CASH_CHAR_BUY,	// = 22239                      // 캐릭터 외형 변경 

		GAME_ANS_CHAR_BIRTH,	// = 22240                      // 캐릭터 생일 등록

		/// <summary>
		/// Counts to 22241. It is a different code from GAME_ANS_TOUR_INFO, which is 22347.
		/// </summary>
		GAME_ANS_TOURINFO_LEGACY,	// = 22241                  // tourInfo 응답 - 레거시

		GAME_ANS_LOAD_USER_SETTING,	// = 22242                  // 유저 세팅 로드
		GAME_ANS_SAVE_USER_SETTING, // = 22243                  // 유저 세팅 저장

		GAME_ANS_CRASH_CLOSE, // = 22244                        // 강제 종료 요청

		//NOTE : Pouch
		GAME_ANS_EQUIP_POUCH,		// = 22245					// 강화 주머니 장착 응답
		GAME_ANS_RELEASE_POUCH,		// = 22246					// 강화 주머니 장착 해제 응답
		GAME_ANS_EXPEND_POUCH,		// = 22247					// 강화 주머니 사용 응답

		GUILD_ANS_GUILD_MEMBER_SET_GRADE,	// = 22248                // 길드 권한 변경 요청 응답

		GAME_ANS_FASHION_INVISIBLE,	// = 22249					// 머리띠 등 서비스 아이템 토글 행동

		GAME_ANS_CLUB_PACK,	// = 22250							// 캐쑤 클럽웨어 팩에서 각 클럽 활성화
		GAME_ANS_NUMBER_OF_PACK_TICKETS,	// = 22251				// 캐쑤 클럽 팩에서 각각의 클럽 활성화 개별 상품 갯수 업데이트

		GAME_ANS_TOURNAMENT_OPEN_FUTURE_ROUND,	// = 22252		//미래 라운드 오픈 (라운드의 수, 일자)
		GAME_ANS_TOURNAMENT_CLEAR_REWARD, // = 22253			//도전장 보상 받기

		GAME_ANS_REFORM_CLUB, //	= 22254		//지급되는 클럽에서 리폼 기능
		GAME_ANS_REFORM_FASHION,	// = 22255		//지급 되는 복장에서 리폼 기능

		//[V90XX] : start teachingpro
		GAME_ANS_TEACHINGPRO_CHAT,	// = 22256		// 티칭프로 채팅 메세지
		GAME_ANS_TEACHINGPRO_POS,	// = 22257      // 티칭프로 위치 전송

		//[COSTUME_COPY] : 의상 복사
		GAME_ANS_COPY_COSTUME,			// = 22258								//!의상 복사 요청 응답
		GAME_ANS_NUMBER_OF_COPY_TICKETS,	// = 22259						//!의상 복사 개별 상품 갯수 업데이트

		// [V90XX] : RPC 게임 채널 캐릭터 변경
		GAME_ANS_SWITCH_CHAR,	// = 22260			게임 안에서 채널 선택창에서 캐릭터 변경

		// [V90XX] : 자동 휴식 요약을 위한 현재 라운드 누적 플레이 시간 서버 동기
		GAME_ANS_ACCUMULATE_PLAY_TIME_CURRENT_ROUND,	// = 22261	//현재 라운드 누적 플레이 타임 동기

		// [V90XX] : 차단 리스트 불러오기, 등록, 취소
		GAME_ANS_REJECT_LIST,			// = 22262		// 차단 리스트 불러오기 응답
		GAME_ANS_REJECT_ADD,			// = 22263		// 차단 리스트 등록 응답
		GAME_ANS_REJECT_DEL,			// = 22264		// 차단 리스트 취소 응답

		//GolfStarMileageMall
		GAME_ANS_COURSE_MONTHLY_RANKING,	// = 22265			//월간 난이도별 이달의 스코어
		GAME_ANS_LEADERSBOARD_INFO,			// = 22266			//리더스 보드 정보 요청 응답
	
		//ACE :215456
		GAME_ANS_GIFT_CODE,							//22267
		// [V90XX] : Special
		GAME_ANS_SPECIAL_OPEN,						//22268

		// [V90XX] : 사용 언어 전달
		GAME_ANS_SELECT_LANGUAGE,					//22269

		GUILD_ANS_GUILD_BENEFIT_INFO,	//	= 22270         // 길드 이용권 이용시간
		GUILD_ANS_GUILD_BUY_BENEFIT,	//	= 22271         // 길드 이용권 구매

		GUILD_ANS_GUILD_CHANGE_SKIN,	//	= 22272             // 길드 스킨테마 변경
		GUILD_ANS_GUILD_CHANEGE_EXP_GARAGE_STANDARD_LEVEL,	// = 22273          // 익스퍼트 가라지 기준의 길드 스킨테마 설정

		GUILD_ANS_BUY_GUILD_BUFF,	// = 22274					// 추가 버프 구매
		GUILD_ANS_BUY_GUILD_ITEM,	// = 22275					// 길드 이용권으로 아이템 지급

		// Shop Event (ChanceShop)
		GAME_ANS_CHANCESHOP,							//22276

		//SmallGames :214945
		GAME_ANS_SINGLE_GAME_START,					//22277
		GAME_ANS_SINGLE_GAME_RESULT,				//22278
		GAME_ANS_SINGLE_GAME_FINISH,				//22279
		GAME_ANS_SINGLE_BONUS_CONPENSATION,			//22280
		GAME_ANS_MULTI_BONUS_CONPENSATION,			//22281
		GAME_ANS_CONTINUE_SINGLE_GAME,				//22282
		GAME_ANS_CONTINUE_MULTI_GAME,				//22283
		GAME_ANS_CONTINUE_SINGLE_RESULT,			//22284
		GAME_ANS_CONTINUE_MULTI_RESULT,				//22285
		GAME_ANS_MULTI_GAME_FINISH,					//22286
		
        //Drink item :216966
		GAME_ANS_DRINK_INFO,						//22287

		// 업적
		GAME_ANS_ACHIEVE_PROGRESS_INFO, //	= 22288		// 업적 진행 정보 제공
		GAME_ANS_ACHIEVE_PROGRESS_SAVE, //	= 22289		// 업적 진행 정보 저장
		GAME_ANS_ACHIEVE_COMPLETE,		//	= 22290		// 업적 완료

		//ffa #218865
		GAME_ANS_INAPP_BUY_STAR,						//22291
		GAME_ANS_INAPP_BUY_CASH,						//22292

		//adjust 라운딩 추가 정보 처리
		GAME_ANS_FREEROUNDING_PROGRESS_INFO,			//22293
		GAME_ANS_FREEROUNDING_PROGRESS_SAVE,			//22294
		
		//지인/친구 추가
		GAME_ANS_FRIEND_INFO,							//22295
		GAME_ANS_FRIEND_ADD,							//22296
		GAME_ANS_FRIEND_DEL,							//22297
		GAME_ANS_FRIEND_ACHIEVE_COMPLETE_INFO,			//22298
		GAME_ANS_FRIEND_AI_INFO,						//22299
		GAME_ANS_DAILY_EVENT_INFO,						//22300
		
		//신규 상품에 owned 추가
		GAME_ANS_INAPP_DB_INFO,							//22301
		
		//한정판 DB 추가
		GAME_ANS_LIMITEDEDITION_DB_INFO,				//22302
		
		//이벤트 버프
		GAME_ANS_EVENT_BUFF_INFO,						//22303
		
		//골프백 강화 랭킹
		GAME_ANS_GOLFBAG_ENCHANT_RANK,					//22304
		
		// 8월 28일 설문조사 콘텐츠 3차 : 친구 축하하기 (2015.09.02 16:55)
		GAME_ANS_FRIEND_SEND_CONGRATULATE,				//22305
		GAME_ANS_FRIEND_RECV_CONGRATULATE,				//22306
		
		//GolfStarService365 : Service :219975
		GAME_ANS_GOLFINVENTORY_EXPANSION,						//22307
		GAME_ANS_USEINVENTORY_EXPANSION,						//22308
		
		//clubEnchant expansion #227376
		GAME_ANS_CLUB_ENCHANTMAX_EXPANSION,						//22309
		
		//clubEnchant expansion #227655
		GAME_ANS_GOLFBAG_ENCHANTMAX_EXPANSION,					//22310
		
		// RN InAppBilling 캐시샵 세이지 클로네 지급
		GAME_ANS_INAPP_PRESENT_BY_CASH,							//22311

		GAME_ANS_FRIEND_RANK_INFO,			// 친구매치 랭킹 목록
		GAME_ANS_FRIEND_RANK_LAST_WEEK_INFO,	// 친구매치 지난주 랭킹 정보
		GAME_ANS_FRIEND_DETAIL_INFO,	// 친구 상세 정보

		GAME_ANS_BOAST,	// 자랑하기
		
		GAME_ANS_FRIEND_GIFT_HEART,			// 놀이 하트 보내기
		
		// RN 리뷰 금주 보상 추가 #233874
		GAME_ANS_REVIEW_REWARD,		//233874
		
		//New Terminal #235204
		GAME_ANS_SAVE_USER_TERMINAL_INFO,		//235204
		
		//이모티콘 추가 #237243
		GAME_ANS_SEND_EMOTICON,		//237243			//이모티콘 추가 (11:53:00, 2018-09-12)
		GAME_ANS_FRIEND_AI_PLAY_TIME,			//푸시알림 추가 (09:14:46, 2018-09-11)
		GAME_ANS_SEND_EMOTICON_TO_USER,			//237243			//푸시알림 추가 (09:14:46, 2018-09-11)
		
		// CheatDefender #240093
		GAME_ANS_CHEAT_STATE,	//240093	//치트 상태
		
		// 구글 인앱 #180501
		GAME_ANS_INAPP_BUY_CASH_GOOGLE,		//180501
	
		// Lebi Store
		GAME_ANS_INAPP_BUY_CASH_LEBI,		//L3241
	
		//유명인 서비스 알림 (ST-5553)
		GAME_ANS_CELEB_SERV_ALARM,			//유명인 서비스 단발성 알림

		/// <summary>
		/// Has no comment or value note. By count it is 22326.
		/// </summary>
		GAME_ANS_PVP_RANKING,
		
		// 친구팩 : 영상 확보, 댓글 달기 #247368
		GAME_ANS_FRIEND_FASHION_INFO,		//247368
		
		// 신규 친구팩 #21878
		GAME_ANS_FRIENDS_INFO_KAKAO,	// 친구팩 친구 목록
		GAME_ANS_FRIEND_RECOMMEND_LIST,		// 친구 추천 목록 응답
		GAME_ANS_FRIEND_REQUEST_LIST,		// 요청받은 친구관리 추가 요청 목록
		GAME_ANS_FRIEND_ADD_KAKAO,	// 친구 추가 조회 응답
		GAME_ANS_FRIEND_INVITE_KAKAO,		// 친구 초대 응답
		
		// 멤버쉽 - 카카오, 여친레벨 추가요청사항
		GAME_ANS_THIRDPARTY_INFO,
		
		// 신규 탈퇴 페이지 네이트온 회원 재가입 불가 처리 - 2019.02.13 WBS-376
		GAME_ANS_WITHDRAW_INFO,	// 탈퇴 정보

		// #L10573
		GAME_ANS_EVENTBAR_INFO,	// 이벤트 바 리뉴얼 데이터 요청
		GAME_ANS_EVENTBAR_REWARD_RECEIVE,	// 이벤트 바 리뉴얼 보상 수신 요청
		
		// 신규 친구 초대 이벤트 1차 요구사항
		GAME_ANS_FRIENDS_INVITE_INFO,		//친구 초대 하트, 달성도, 날짜 및 기타 마지막 검색일에서 24시간이 지났으면, 클라가 서버에 달성도 초기화 요청함.
		
		// 스피너 코스 티켓 구매 #L9238
		GAME_ANS_DAILY_EVENT_BUY,		// 일회성 구매모델 상품 구매 요청 응답
	
		//챈스샵 #3914, #4874
		GAME_ANS_CHANCESHOP_INFO,		// 숨겨진 상점(아이템 뽑기 기능 포함) 정보 요청 응답
		GAME_ANS_CHANCESHOP_GET,		// 숨겨진 상점 아이템 뽑기 요청 응답

		//T스토어 인앱 결제 추가 #T7603
		GAME_ANS_INAPP_BUY_CASH_TSTORE_GETTID,      // T store 상품 구매 준비 요청
		GAME_ANS_INAPP_BUY_CASH_TSTORE,     // T store 상품 구매
		
		//올레 인앱 #W315, Lebi 에게 KT 알림 기능 제공 request
		GAME_ANS_INAPP_BUY_CASH_OLLEH,		// KT TPayment 상품 구매

		// 유플러스 인앱 추가 #W723, 
		GAME_ANS_INAPP_BUY_CASH_UPLUS,		// UPlus 상품 구매
		
		//GAM-22 삼성스토어 추가
		GAME_ANS_INAPP_BUY_CASH_SAMSUNGAPPS,						// 삼성스토어 상품 구매

        // 카카오 프렌즈 N:N 배틀 #449
        GAME_ANS_CONNECTING_FRIENDS_LIST,   // 추가한 친구 중 나와 대결할 친구 목록
        
        GAME_ANS_TOUR_INFO,             // 대회 정보 요청
        GAME_ANS_TOUR_MONTH_RANKING,    // Tournament Year Month 단위 랭킹 요청
        GAME_ANS_TOUR_TOURNEY_RESULT,   // Tournament 리더보드 요청
        GAME_ANS_TOUR_RESULT,           // 선수들의 최종 결과 보기
        GAME_ANS_TROPHY_INFO,           // 트로피 정보 요청
        GAME_ANS_TROPHY_REWARD,         // 트로피 보상 요청

        //친구 초대 이벤트 2차
        GAME_ANS_FRIEND_INVITE_MODE_PLAY_CNT,			// 게임모드 ANS

        //스파이더 이벤트 보상 지급 요청
        GAME_ANS_SPIDER_REWARD,		//!< 스파이더 이벤트 보상 지급 요청 응답
		// 퓨전 골프 : 클럽 조합 #53713
		GAME_ANS_CLUB_COMPOSE,				//53713
		GAME_ANS_GOLFBAG_COMPOSE,			//53713
	
		// 퓨전 골프 2차  : 클럽 조합 복구 #57530
		GAME_ANS_CLUB_COMPOSE_RESTORE,			//57530
		GAME_ANS_GOLFBAG_COMPOSE_RESTORE,		//57530
		
		GAME_ANS_FRIEND_BLOCK_LIST,			//차단된 친구 목록
        GAME_ANS_DEL_FROM_FRIEND_BLOCK_LIST,    //!< 차단 친구 리스트에서 해당 유저 강제 삭제 (이모티콘 수신 차단 친구)

		//#62668 :휴면유저 리워드
		GAME_ANS_DORMANT_REWARD,	//= 22361,		//휴면 리워드
		
		// #60996 Daily 이벤트 보상 alpha 패치
		GAME_ANS_WAIT_TOUR_ROOM_LIST,	//= 22362,                 // 타입 4의 대기중인 방 목록 응답
		
		// #Q16365 Item Exp Check
		GAME_ANS_ITEM_EXPERIENCE_CHECK,	// 아이템 사용기간 체크(만료된것들 막대의 실제 사용시간을 업데이트 하기위함)
		
		//#[Q24285] 쿠폰 모듈 수정
		GAME_ANS_COUPON_EVENT_INFO,		//쿠폰이벤트 정보 조회 #[Q24285]
		GAME_ANS_COUPON_REGIST,			//쿠폰 등록 #[Q24285]
		
		//T store U+ 추가
		GAME_ANS_INAPPLIMIT_INFO,		//[Q29988] 상품 구매 제한 정보
		
        // TOV 업데이트 => 740942 (Q25750) 게임 전적 시스템 적용, 아래 프로토콜로 전적 테이블의 값들을 갱신시켜준다(어뷰징 방지)
        GAME_ANS_GAME_RECORD_UPDATE,	        //!< 라운드를 돌았는지 확인, 전적 테이블의 값 갱신 요청
        GAME_ANS_GAME_RECORD_COURSE_UPDATE,		//!< 코스 전적 시스템 전적 테이블의 값 갱신 요청
        
        // [Q26088] 트로피 상점 - 구매
        GAME_ANS_TROPHY_BUY,            //!< 트로피 구매
        
        // [Q24248] 지인 대회 - 월드 랭킹 (LeaderBoards)
        GAME_ANS_WORLDRANK_INFO,        //!< 지인 대회 리더보드 - 지인 대회 정보
        GAME_ANS_WORLDRANK_ROUND_INFO,  //!< 지인 대회 리더보드 - 해당 라운드 정보
        GAME_ANS_WORLDRANK_RANK_INFO,   //!< 지인 대회 리더보드 - 양쪽 진영 비교 정보
        GAME_ANS_WORLDRANK_ROOM_RANK_INFO,  //!< 지인 대회 리더보드 - 자신의 경기 방 정보
        GAME_ANS_WORLDRANK_RESULT,          //!< 지인 대회 리더보드 - 경기 결과 정보

		//Fusion Golf Phase3 : Wear Enchant, Clubbag Enchant Increment #[Q33788]
		GAME_ANS_FEE_ENCHANT_RANK_MATERIAL,	// Fusion Golf Phase3 : 강화재료 반환
		GAME_ANS_CLUB_ENCHANT_RANK_MATERIAL,	// Fusion Golf Phase3 : 강화재료 반환
		GAME_ANS_GOLFBAG_ENCHANT_RANK_MATERIAL,	// Fusion Golf Phase3 : 강화재료 반환

		// [Q34432] 이그제큐티브 프라이빗 - 퓨전 골프2 관련 확장
		GAME_ANS_CORVER_COUPON_CNT,				// 콜로버클럽 보유 수량 반환
		GAME_ANS_CORVER_BUY,					// 콜로버클럽 구매
		GAME_ANS_CORVER_SELL,					// 콜로버클럽 판매
		GAME_ANS_CORVER_EQUIP,					// 콜로버클럽 장착
		GAME_ANS_CORVER_RELEASE,				// 콜로버클럽 해제
		GAME_ANS_CORVER_ENCHANT_RANK,			// 콜로버클럽 강화
		GAME_ANS_CORVER_ENCHANTMAX_EXPANSION,	// 콜로버클럽 강화 단계추가 
		GAME_ANS_CORVER_COMPOSE,				// 콜로버클럽 조합
		GAME_ANS_CORVER_COMPOSE_RESTORE,		// 콜로버클럽 조합 복구

		// [Q33291] 친구팩 - EXTRA PACK
		GAME_ANS_INAPP_BONUS_INFO,				// 이그제큐티브 프라이빗 - 인앱 정보

		// [Q41544] 강화재료 반환율 - 슬롯측
		GAME_ANS_CORVER_ENCHANT_RANK_MATERIAL,	// 강화재료 반환

		// [Q41686] 지인대회 - 참가 완료 상태에서 타겟선수 선택시 좋아요 업데이트가 되지 않음
		GAME_ANS_FRIEND_DETAIL_INFO_NEW,		// 지인 대회 열린 상태로 지인 대회 패킷 추가

		//지인 대회 - 지인 대회 트로피 팝업 #42769
		GAME_ANS_FRIEND_TROPHY_INFO,			// 지인 대회 트로피 정보

		// [Q41999] 지인 대회 - 이벤트 코스 기록 정보
		GAME_ANS_FRIEND_COURSE_RECORD,			// 지인 대회 코스 기록 요청

		//#[Q55993] 데일리 미션
		GAME_ANS_DAILY_MISSION_STATE,			//< 데일리 미션 상태 (현재 데일리 미션을 진행 중인지, 아닌지)
		GAME_ANS_DAILY_MISSION_START,			//< 데일리 미션 시작 요청
		GAME_ANS_DAILY_MISSION_GIVE_UP,			//< 데일리 미션 포기 요청
		GAME_ANS_DAILY_MISSION_INFO,			//< 데일리 미션 정보
		GAME_ANS_DAILY_MISSION_GET_REWARD,		//< 데일리 미션 보상 받기
		GAME_ANS_DAILY_MISSION_GET_WHOLE_REWARD,//< 데일리 미션 전체 보상 받기

		// 길드
		GAME_ANS_MY_GUILD_INFO,					// 내 길드 정보
		GAME_ANS_GUILD_CREATE,					// 길드 생성
		GAME_ANS_GUILD_JOIN,					// 길드 가입
		GAME_ANS_GUILD_LEAVE,					// 길드 탈퇴
		GAME_ANS_GUILD_MEMBER_LIST,				// 길드 멤버 목록
		/// <summary>
		/// GAME_ANS_GUILD_LIST is 22403. The earlier GUILD_ANS_GUILD_LIST is 22057.
		/// </summary>
		GAME_ANS_GUILD_LIST,					// 길드 목록
		GAME_ANS_GUILD_INFO,					// 길드 정보
		GAME_ANS_GUILD_KICKOUT,					// 길드 강퇴
		GAME_ANS_GUILD_EMBLEM_CHANGE,			// 길드 엠블럼 변경
		GAME_ANS_GUILD_MEMBER_GRADE_CHANGE,		// 길드 멤버 등급 변경
		/// <summary>
		/// GAME_ANS_GUILD_MEMBER_LIMIT_INCREASE is 22408. The earlier
		/// GUILD_ANS_GUILD_MEMBERLIMIT_INCREMENT is 22205.
		/// </summary>
		GAME_ANS_GUILD_MEMBER_LIMIT_INCREASE,	// 길드 인원 수 증가
		GAME_ANS_GUILD_JOIN_APPROVAL,			// 길드 가입 승인
		GAME_ANS_GUILD_LANGUAGE_CHANGE,			// 길드 언어 변경
		GAME_ANS_GUILD_MASTER_CHANGE,			// 길드장 변경
		GAME_ANS_GUILD_EMBLEM_LIST,				// 길드 엠블럼 목록

		// 풍선 이벤트
		GAME_ANS_EVENT_BALLOON_INFO,			// 풍선 이벤트 정보
		GAME_ANS_EVENT_BALLOON_REWARD,			// 풍선 이벤트 보상
		
		/// <summary>
		/// Value notes resume here (22415 to 22417) and match the count. 415 members follow
		/// GAME_ANS_NONE before this one.
		/// </summary>
		GAME_ANS_SPONSORSHIP_CURRENT_PERIOD,			//= 22415		//후원시즌 : 현재시간은 어느시즌의 몇차에 속하는지 요청
		GAME_ANS_SPONSORSHIP_WAITINGPERIOD_INFO,		//= 22416		//후원시즌 : 대기기간 정보 요청
		GAME_ANS_SPONSORSHIP_SELECTINGPERIOD_INFO,		//= 22417		//후원스즌 : 후원자 선정 기간 대회 정보 요청
		
		/// <summary>
		/// Has no note. By count it is 22418, which keeps GAME_ANS_GUILD_MANAGER_APPOINT at the
		/// 22419 noted below.
		/// </summary>
		GAME_ANS_GUILD_MISSION_REWARD,			// 길드미션 보상 요청
		
		// Guild 2.0 ANS
		GAME_ANS_GUILD_MANAGER_APPOINT,		//= 22419
        GAME_ANS_GUILD_MANAGER_DEMOTE,      //= 22420
        
        /// <summary>
        /// Counts to 22421, and GAME_ANS_WORLDRANK_LAST_WEEK_WINNER is 22422.
        /// </summary>
        GAME_ANS_FRIEND_GUILD_INFO,			// 친구 길드 정보
        GAME_ANS_WORLDRANK_LAST_WEEK_WINNER, //!< 그룹전 지난 주 우승 정보
        
        // Guild 2.0 ANS
		GAME_ANS_GUILD_NOTICE_INFO,			//!< 공지 메시지 정보
		GAME_ANS_GUILD_NOTICE_UPDATE,		//!< 공지 메시지 변경

        GAME_ANS_GUILD_MESSAGE_INFO,        //!< 길드 메세지 정보
		GAME_ANS_GUILD_MESSAGE_UPDATE,		//!< 길드 메세지 변경
		GAME_ANS_GUILD_MESSAGE_DELETE,		//!< 길드 메세지 삭제

		//후원시즌 ANS
		GAME_ANS_SPONSORSHIP_OBSERVATIONPERIOD_INFO,		//= 22428		//후원시즌 : 후원자 그룹이 관전하는 기간에 필요한 정보
		
		GAME_ANS_SPONSORSHIP_SELECT_SPONSEE,				//= 22429		//후원시즌 : uId가 해당시즌의 (loginUID)에 후원자로 선정함
		
		GAME_ANS_SPONSORSHIP_GET_REWARD,					//= 22430		//후원시즌 : 후원자그룹의 보상정보
		GAME_ANS_SPONSORSHIP_RECEIVE_SPECIALSPONSOR_REWARD,	//= 22431		//후원시즌 : 특별후원금 보상지급
		
		GAME_ANS_CHANCESHOP_WHEN_LAST_VIPBOX_USE,			//= 22432		//최근 VIPBOX를 사용한 시점으로부터 0시 이후인지 응답
		GAME_ANS_INAPP_LIMITED_PURCHASED_TYPE,				//= 22433		//인앱결체 한정 상품시스템 업데이트 서버동기
		
		//_FLAG_ITEM_SKILL_UP 프로토콜
		GAME_ANS_ITEM_SKILL_UP,								//= 22434	스킬레벨업

		GAME_ANS_SPONSORSHIP_REWARDINFO,							// = 22435//후원시즌 : 후원자그룹의 보상정보
		GAME_ANS_SPONSORSHIP_SPECIALSPONSOR_REWARDINFO,				// = 22436//후원시즌 : 후원자그룹의 특별후원금 보상지급 정보
		
		/// <summary>
		/// Counts to 22437, and GAME_ANS_CHARACTER_MONEYINFO is 22438.
		/// </summary>
		GAME_ANS_SPONSORSHIP_RANKING_LIST,			// 후원 시즌 후원해주기 관련

		GAME_ANS_CHARACTER_MONEYINFO,       // 캐릭터의 보유 재화
	    	/// <summary>
	    	/// Counts to 22439, which puts GAME_ANS_FACEBOOK_INVITE at the 22440 its comment gives.
	    	/// </summary>
	    	GAME_ANS_HIVE_INVITE,

		GAME_ANS_FACEBOOK_INVITE,			// 페이스북 초대 응답 22440

		//Guild_Match
		GAME_ANS_GUILD_MATCH_INFO,			// 길드 매치 정보 - 지난주까지 응답
		GAME_ANS_GUILD_MATCH_JOINED_INFO,	// 길드 매치 신청 정보
		GAME_ANS_GUILD_MATCH_JOIN,			// 길드 매치 신청/취소
		GAME_ANS_GUILD_MATCH_RANK,			// 길드 매치 랭킹 목록
		GAME_ANS_GUILD_MATCH_MY_GUILD_RANK,	// 길드 매치 자신의 길드 정보 (랭킹)
		GAME_ANS_GUILD_MATCH_MEMBER_RANK,	// 길드 매치 구성원 랭킹 목록
		GAME_ANS_GUILD_MATCH_MY_RANK,		// 길드 매치 내 정보 (랭킹)
		GAME_ANS_GUILD_MATCH_MEMBER,		// 길드 매치 상대 길드 구성원 목록
		
		GAME_ANS_GUILD_MATCH_WAITINGROOM,		//길드 매치 대기룸 참가
		GAME_ANS_GUILD_MATCH_REWARD_INFO,		//길드 매치 보상 정보 요청
		GAME_ANS_GUILD_MATCH_RECV_REWARD,		//길드 매치 보상 받기
		
		// Sponsor 2.0
		GAME_ANS_SPONSOR2_INFO,					// 리펙토링 버전의 후원시즌 정보
		GAME_ANS_SPONSOR2_CONTRACT,				// 리펙토링 버전의 후원 계약
		GAME_ANS_SPONSOR2_END,					// 리펙토링 버전의 후원 종료
		
		// World Career
		GAME_ANS_WORLD_CAREER_INFO,				// 월드 경력 상세정보

		GAME_ANS_WORLD_CAREER_SELECT_GRADE,		// 월드 경력 선수 지정

		GAME_ANS_WORLD_CAREER_COMPLETE_QUEST,	// 월드 경력 목표 완료

		GAME_ANS_FACEBOOK_INVITE_REGIST,	// 페이스북 초대 등록 자격

		GAME_ANS_AI_CHANGE,	// AI 동반자(AI_GRADE_CHANGE) 변경 요청
		
		/// <summary>
		/// Counts to 22460. The guild war members run to GAME_ANS_GUILD_WAR_FIGHT_ROOM_CREATE at
		/// 22464.
		/// </summary>
		GAME_ANS_GUILD_WAR_STATE,	// [Q29994] - 길드 전쟁2
		GAME_ANS_GUILD_WAR_PREPARE_INFO,		// 길드전쟁 준비 정보
		GAME_ANS_GUILD_WAR_FIGHT_INFO,			// 길드전쟁 배틀 정보
		GAME_ANS_GUILD_WAR_RECV_REWARD,			// 길드전쟁 배틀 완료 후 보상 요청
		
		GAME_ANS_GUILD_WAR_FIGHT_ROOM_CREATE,	// 길드전쟁 배틀룸 생성 요청

		// Q63691: 월드대회 이벤트 추가 (스타리그, 프로리그)
		GAME_ANS_EVENTMATCH_RANK,

		// Q65733: 이벤트매치 보상아이템 팝업 관련 처리
		GAME_ANS_EVENTMATCH_INFO,				// 이벤트매치 정보 

		// Q65733: 이벤트매치 보상아이템 팝업 관련 처리
		GAME_ANS_EVENTMATCH_REWARD,				// 이벤트매치 보상받기

		// Q77753: 월드랭크 RPC이슈 질의
		GAME_ANS_WORLDRANK_BEFORE_MY_INTO,
		GAME_ANS_WORLDRANK_BEFORE_RANK_INFO,

		GAME_ANS_,

	}
}
