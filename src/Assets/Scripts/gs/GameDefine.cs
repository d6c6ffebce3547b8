using UnityEngine;

namespace gs
{
	#region Ingame define

	/// <summary>
	/// Values follow declaration order (POWERSHOT 0 to UNPLAYABLE 18, count 19), so inserting a
	/// member anywhere but just before GPSHOTRESULTTYPECOUNT renumbers every later result.
	/// </summary>
	public enum GPSHOTRESULTTYPE
	{
		POWERSHOT = 0,//파워샷
		GOODSHOT,//굿샷
		NICESHOT,//나이스샷
		PERFECTSHOT,//완벽한샷
		FAIRWAY,//페어웨이
		GREEN,//그린에안착
		NICEAPPROACH,//나이스어프로치
		PAR,//파
		BIRDIE,//버디
		EAGLE,//이글
		ALBATROSS,//알바트로스
		HOLEINONE,//홀인원
		CHIPIN,//칩인
		LONGPUTTING,//롱퍼팅 효과 발생을 위해 새로 추가
		FIRST_HOLEOUT_1VS1,
		HOLEINONEANOTHER,
		OB,//OB
		WATER,
		UNPLAYABLE,//언플레이어블
		GPSHOTRESULTTYPECOUNT,
	};


	public enum TERRAINGROUP
	{
		/// <summary>
		/// Dense from 0 up to TG_COUNT (12), so usable as an array index. Values do not match
		/// TERRAINTYPE (TG_GREEN is 3, TT_GREEN is 1), so a direct cast between the two changes the
		/// terrain.
		/// </summary>
		TG_TGREEN = 0,
		TG_FAIRWAY,
		TG_CARA,
		TG_GREEN,
		TG_SEMIROUGH,
		TG_HEAVYROUGH,
		TG_BUNKER,
		TG_ROAD,
		TG_WATER,
		TG_ICE,
		TG_HOLE,
		TG_UNKNOWN,
		TG_COUNT
	};

	public enum TERRAINTYPE
	{
		/// <summary>
		/// Explicit, sparse values (0–8, 15, 20, 21, 29, 36, 38) with no count member, so they
		/// cannot index a fixed-size array or be walked by a counting loop. Reordering members here
		/// changes no value.
		/// </summary>
		TT_TGREEN = 8,							// TeeGround
		TT_FAIRWAY = 2,							// 페어웨이
		TT_CARA = 0,
		TT_GREEN = 1,							// 그린 
		TT_SEMIROUGH = 4,						// 세미 러프 
		TT_SEMIROUGH_OB = 20,
		TT_HEAVYROUGH = 5,						// 헤비 러프 
		TT_HEAVYROUGH_OB = 21,
		TT_BUNKER = 6,							// 벙커 
		TT_ROAD = 15,                           // 도로  
		TT_ROAD_OB = 29,
		TT_WATER = 3,							// 물 
		TT_ICE = 36,
		TT_HOLE = 7,
		TT_UNKNOWN = 38,            
	};

	public enum TIME
	{
		TIME_NOON = 0,
		TIME_EVENING = 1,
		TIME_COUNT
	};

	public enum BGCAMERAMODE
	{
		BGCAMERAMODE_NOUSE,
		BGCAMERAMODE_LOADING,
		BGCAMERAMODE_GUIIMAGE,
		BGCAMERAMODE_SCREENCAPTURE,
		BGCAMERAMODE_SCREENFADE,
		BGCAMERAMODE_SCREENFADEUNDERUI,

		BGCAMERAMODE_COUNT
	};

	public enum SHOTDIRECTION
	{
		SD_NONE = 0,
		SD_TRIPLESWING,
		SD_STOPCAMERANORMAL,
		SD_STOPCAMERAWEDGE1,
		SD_STOPCAMERAWEDGE2,
		SD_STOPCAMERAWEDGE3,
		SD_COUNT
	}

	public enum SHOTCAMERA
	{	//카메라별 연출 중복됨 ...
		//카메라1. 히트 플로팅카메라 : zone별로 나뉨 (샷4)
		//카메라2. 히트 카메라추적 : zone별로 나뉨(샷4)
		//카메라3. 히트 리플레이스윙카메라 : (나이스, 퍼펙트 인것만 나옴) 연출 카메라는 선별해서 넣어줌 (샷3)(제네릭 엔진)
		//카메라4. 히트 샷스톱 : 샷을 한 후에 멈춘 시점에 따라 연출 카메라가 발생함 (샷4/퍼팅1) 연출 카메라는 선별해서 넣어줌 (샷3/퍼팅1)
		//각 직선, 바운드 후 직선(샷2)
		//직선. 카메라추적카메라(샷2)
		//직선. 위에서* 아래로 (샷4) 하단 연출 카메라 (샷2)(애니메이션)(제네릭 엔진)
		//직선. 아래에서 위로 (공중샷 ZONE1) (공중샷 Zone2, Zone3) (샷3)
		SHOTCAMERA_HIT_FLOAT,
		SHOTCAMERA_HIT_CHASE,
		SHOTCAMERA_HIT_REPLAYSWING,
		SHOTCAMERA_HIT_STOP,

		SHOTCAMERA_FLY_GROUND,
		SHOTCAMERA_FLY_SKY,
		SHOTCAMERA_FLY_CHASE,

		//퍼펙트 플로팅 카메라 :일직선과 스톱(가상의 홀과 홀주변) 시 적용 (퍼팅 3) 스톱에만 적용
		//퍼팅홀 카메라 추적(퍼팅 2) 스톱에만 적용 사용안함
		//카메라 하단 : 사용안함
		//가상의 홀 연출카메라 별도의 스윙 (가상의 홀 pre, release, chace) 사용안함
		SHOTCAMERA_PUTT_FLOAT,//직선, 스톱에만 적용되는 플로팅 카메라
		SHOTCAMERA_PUTT_CHASE,
		SHOTCAMERA_PUTT_GROUND,
		SHOTCAMERA_PUTT_SKY,
		SHOTCAMERA_PUTT_HOLE,


		SHOTCAMERA_COUNT,
		/// <summary>
		/// Counts only the four HIT members (3 + 1 = 4). It is declared after SHOTCAMERA_COUNT, so
		/// COUNT stays 12; moving this line above COUNT would make COUNT 5.
		/// </summary>
		SHOTCAMERA_HIT_COUNT = SHOTCAMERA_HIT_STOP + 1,
	

	}

	public enum CLUBTYPE
	{//n_define... //스윙속도 1,2,3 3,5,7
		CT_1W = 0,//드라이버 
		CT_2W,//스푼
		CT_3W,//브래시
		CT_4W,//슬리퍼
		CT_5W,//클리크
		CT_2I,//롱아이언
		CT_3I,//미들아이언
		CT_4I,//숏아이언
		CT_5I,
		CT_6I,
		CT_7I,
		CT_8I,
		CT_9I,
		CT_PW,
		CT_AW,
		CT_SW,
		CT_LP,//롱퍼터
		CT_MP,
		CT_SP,//숏퍼터
		CT_COUNT
	};

	public enum HOLEAREA
	{
		HOLEAREA_NOTHOLEAREA = 0,//지형주변이 아님
		HOLEAREA_OUTSIDE,//홀 주변
		HOLEAREA_ARROUND,
		HOLEAREA_OVER,//홀윗부분
		HOLEAREA_BOTTOM,//홀아랫부분
		HOLEAREA_EDGE,//홀에 걸쳐있는
		HOLEAREA_WALL,//홀에 걸쳐있는 벽
		HOLEAREA_COUNT
	};

	public enum INGAMEEFFECT
	{
		//충격부 샷 레벨별 이펙트 : 벙커, 페어, 세미,헤비
		//충격부 퍼펙트 샷
		//충격부 나이스 샷
		// 버디스킬 볼바운드 : 벙커,페어,세미,헤비 사용안함
		// 볼비행스킬 : 공중 세개 레벨

		// 버디스킬 홀 : 홀이동 연출 알바트로스: 버디스킬 사용 안함
		//이글스킬 
		//버디스킬
		//알바트로스 벽충돌 
		//이글 벽충돌 
		//버디 벽충돌
		//롱퍼팅에 따른 벽충돌 : 버디,이글,알바로 변경함 사용 않함
		//홀인원에 따른 벽충돌 (고스트 효과 ) 사용 않함
		//홀에 따른 위치 사용 
		//알바트로스 축하 이펙트 (카메라) 
		//이글 축하 이펙트 (카메라) 
        //추적카메라인 경우 볼날림 가릴 시
		//하늘샷에 따른 카메라 연출 ( 하늘에 뜰시에는 플라잉 안함 )
		//직선
		//자유시점연출 : 퍼펙트 샷 그린안쪽 S1 제외 : 가운데 홀 안쪽(2)은 나이스 샷
		IGE_BALLSHOT_BUNKER,
		IGE_BALLSHOT_FAIRWAY,
		IGE_BALLSHOT_ROUGH,
		IGE_BALLSHOT_PERFECTSHOT,
		IGE_BALLSHOT_NICESHOT,
		IGE_BALLBOUND_BUNKER,
		IGE_BALLBOUND_FAIRWAY,
		IGE_BALLBOUND_ROUGH,
		IGE_BALLBOUND_GREEN,
		IGE_BALLFLYING_SKILL1,
		IGE_BALLFLYING_SKILL2,
		IGE_BALLFLYING_SKILL3,

		IGE_HOLE_ALBATROSS,
		IGE_HOLE_EAGLE,
		IGE_HOLE_BIRDIE,

		IGE_HOLE_ALBATROSSLONG,
		IGE_HOLE_EAGLELONG,
		IGE_HOLE_BIRDIELONG,
		IGE_HOLE_LONG,
		IGE_HOLE_GHOST,

		IGE_HOLE_POSITION,

		IGE_CONGRATULATION_ALBATROSS,
		IGE_CONGRATULATION_EAGLE,

		IGE_CAMERA_CHASING,
		IGE_FIXEDCAMERA_FLOWER,

		IGE_COUNT,
	};

	public enum INGAMEEFFECTTYPE
	{
		IGET_BALLSHOT,
		IGET_BALLBOUND,
		IGET_BALLFLYING,
		IGET_HOLE,
		IGET_CONGRATULATION,
		IGET_CAMERA,
		IGET_FIXEDCAMERA,
		IGET_COUNT
	};


	public enum SKILLTYPE
	{
		SKILLTYPE_ALL = 0,
		SKILLTYPE_LONG,
		SKILLTYPE_SHORT,
		SKILLTYPE_TROUBLE,
		SKILLTYPE_ETC,
		SKILLTYPE_COUNT
	};

	public enum SKILLDISTANCETYPE
	{
		SKILLDISTANCETYPE_NORMAL = 0,
		SKILLDISTANCETYPE_FIXEDMETER,
		SKILLDISTANCETYPE_FIXEDPERCENT,
		SKILLDISTANCETYPE_COUNT
	};

	public enum MISSSHOT//n_Define 테이블화
	{
		MISSSHOT_DUFF = 0, // 뒤땅,
		MISSSHOT_SHANK,	// 쪼로록 
		MISSSHOT_JUMPBALL,// 치솟는 
		MISSSHOT_TOPPING,// 깔아치는 
		MISSSHOT_HEELSHOT,// 힐 샷 
		MISSSHOT_COUNT
	};

	public enum GAUGEFACTORTYPE
	{
		GF_TGREEN = 0,
		GF_FAIRWAY,
		GF_GREEN, //= 2
		GF_HOLE,// = 3,
		GF_CARA,//그린밖 빈공간	 없어도 될 것 같은 ... 
		GF_SEMIROUGH,
		GF_HEAVYROUGH,
		GF_BUNKER,
		GF_ROAD,
		GF_SEMIROUGHFLOAT,//헤비라프? 안쓰는듯
		GF_BUNKEREGG,
		//굥격샷 미스	거리 계산시에해당 지역 다음의 헷갈리지 않는 지역 코드를 인서트
		GF_BUNKERSHOT,//=GF_FAIRWAY
		GF_SEMIROUGHSHOT,//GF_  squ =FAIRWAY
		GF_HEAVYROUGHSHOT,//= GF_SEMIROUGH,
		GF_CARTROADSHOT,//=GF_HEAVYROUGH, 외부로드 표시용
		GF_SEMIROUGHFLOATSHOT,//=GF_CARTROADSHOT 아무내용없는 코드?
		GF_COUNT
	};

	public enum OBJECTTYPE
	{
		OT_TREE = 0,
		OT_TREELEAF,
		OT_TREEWALL,
		OT_ROCK,
		OT_FLAG,
		OT_UNKNOWN,
		OT_COUNT
	};

	public enum BALLSTATE
	{
		BS_STOP = 0,//볼정지
		BS_FLY,
		BS_ROLL,
		BS_BOUND,
		BS_COUNT
	};

	public enum IMPACTZONE
	{
		IZ_PERFECT = 0,//퍼펙트스윙(노랑)
		IZ_NICE,//나이스스윙(파랑)
		IZ_GOOD,//좋은스윙(녹색) <=1.1m
		IZ_NORMAL,//보통스윙(흰색) <=1.8m
		IZ_MISS,//등록... 좋은스윙==발전(업그레이드)  나이스==진화 퍼팩트==기적  퍼팅은 홀.. 이상한게 많아 보임...
		IZ_COUNT
	};

	public enum BALLEXTRASTATE
	{
		BES_NONE = 0,
		BES_BUNKEREGG,
		BEG_ROUGHFLOAT,
		/// <summary>
		/// BEG_COUNT is 3, counting BES_NONE as one of the states.
		/// </summary>
		BEG_COUNT
	};

	public enum BALLANGLEOBJECTTYPE
	{
		TEE = 0,
		GREEN,
		FAIRWAY,
		SEMIROUGH,
		HEAVYROUGH,
		BUNKER,
		BUNKEREGG,
		ROAD,
		COUNT
	};

	public enum PLAYERSTATE
	{
		//스윙 상태			//에이스 연습장초기화16.09.7
		PS_INIT = 0,		//setting(Practicepanel.show) fnSetInitStart	|fnSetOnSwing|  resultpanel.fnInit|resultpanel.showstar|shotpanel fninitScore,fninit클라우드|			
		PS_INTRO,			//setting					|fnSetOnSwing| resultpanel.fnInit|resultpanel.showstar|practicepanel. StopShot |ReStartShot  |초기화창|
		PS_STANDBY,			//fnSetInitStart fnGetReplaySwing fnSetNext 1저장 하나?fnGetReplay SwingMotion후| res.fnReplay,pr.pr.showclub, pr.힘셋팅, pr.stop ,setballposition|
		PS_TEEOFF,			//fnSetOnSwing 						|res.fnReplay,pr.pr.showclub                           | pr.stop, pr.setballposition | 
		PS_AIM,				//정말 index===4    				|resultpanel.fnInit|resultpanel.show|resultpanel.resmovehide|clubselect. putt| 
							//정말 power===5     				|resultpanel.fnInit|resultpanel.show|resultpanel.resmovehide| 연습        |fnSetOnSwing|
		PS_POWER,			//호출 only                        	|res.fnReplay,pr.pr.showclub, pr.힘셋팅 |corsor|
		PS_ACCURACY,		//호출 only                         |res.fnReplay,pr.pr.showclub, pr.힘셋팅 |corsor|    
		PS_REPLAYSWING,		//abm에서 먼제 실행됨				|ReStartShot| 
		PS_SHOT,			//fnSetOnShot fnSetImpactGauge	| res.fnReplay,pr.pr.showclub |control|			
		PS_SHOTCALCULATE,	//1프레임 소요						|pr.stop, pr.setballposition						|
		PS_SHOTSTOP,		//호출 only 						|pr.pr.showclub ,pr.stop, pr.setballposition |  unityshotbuttonControl버튼| unityPlayerControl.fnControl액션처리||cursor|control|
		PS_SHOTEND,			//fnResult승리,vod|resultpanel.fnInit(이전값 세팅)fnsetHolepanel|shotpanel. 샷정보 셋팅|reset버튼|UnityPlayerControl.fnInitControl ||		
		PS_HOLEIN,			// 스캔 만들어짐 18까지만|scorecardPanel. 스코어카드 셋팅|shopuppanel.MybattingScore|
		PS_DOUBLEPAR,		//PS_DOUBLEPAR-파스왑,이전ps상황					|shotpanel.hideshotshow|
		PS_HOLEOUT,			//PSDOUBLEPAR-파스왑,이전ps상황 PS_HOLEOUT-체크포인트클리어상세택|shotpanel.hideshotshow|resultpanel.slot|
		PS_PVPRESULT,		//PS_PVPRESULT-체크포인트클리어상세택								|shotpanel.hideshotshow|resultpanel.slot|
		PS_CEREMONY,		// 									|ResultPanel,pause|캐디보이스|Pausebtn변경|
		PS_CEREMONYEND,
		PS_COUNT
	};

	/// <summary>
	/// Same member names and values as FRIENDSINVITESTATE; a numeric cast between the two keeps its
	/// meaning only while both lists stay in the same order.
	/// </summary>
	public enum GUILDMEMBERINVITESTATE
	{
		FIS_NOTAVAILABLE,
		FIS_AVAILABLE,
		FIS_INVITE,
		FIS_ROOM,

		FIS_COUNT
	}

	public enum FRIENDSINVITESTATE
	{
		FIS_NOTAVAILABLE,
		FIS_AVAILABLE,
		FIS_INVITE,
		FIS_ROOM,

		FIS_COUNT
	};

	public enum FRIENDREWARDTYPE
	{
		FRT_NONE = 0,//보상없음
		FRT_DRINK,//음료수
		FRT_COUNT
	};

	public enum TUTORIALSTATE
	{
		TS_DRIVERINIT = 0,
		TS_DRIVERSTARTPOWER,
		TS_DRIVERSTOPPOWER,
		TS_DRIVERSTARTACCURACY,
		TS_DRIVERSTOPACCURACY,
		TS_DRIVERSTARTSHOT,
		TS_WEDGEINIT,
		TS_WEDGESTARTPOWER,
		TS_WEDGESTOPPOWER,
		TS_WEDGESTARTACCURACY,
		TS_WEDGESTOPACCURACY,
		TS_WEDGESTARTSHOT,
		TS_PUTTERINIT,
		TS_PUTTERSTARTPOWER,
		TS_PUTTERSTOPPOWER,
		TS_PUTTERSTARTSHOT,
		TS_SHOTTUTORIALEND,
		TS_COUNT
	};

	public enum VOICESTATE
	{
		VS_INIT = 0,
		VS_TURNVOICE,
		VS_SHOTVOICE,
		VS_SHOTRESULTVOICE,
		VS_COUNT
	};

	public enum AB_TYPE
	{
		/// <summary>
		/// Each member is a distinct bit, so types can be OR-ed into a mask; all flags together
		/// give 0x3F, below MAX (0x40). Without [Flags], ToString on a combined value prints the
		/// number, not member names.
		/// </summary>
		SOUND = 0x01,
		TEXTURE = 0x02,
		UI_TEXTURE_1 = 0x04,
		UI_TEXTURE_2 = 0x08,
		PREFAB = 0x10,
		SCENE = 0x20,

		MAX = 0x40
	};

	public enum LAYER
	{
		LAYER_DEFAULT = 0, 
		LAYER_TUTORIAL, // 튜토리얼 설명창
		LAYER_DAILY, // 데일리 판정창
		LAYER_QUEST_ALRAM, // 퀘스트 알리미
		/// <summary>
		/// Values from here on are explicit, so adding members above does not move them; a member
		/// added right after LAYER_QUEST_ALRAM would get 4.
		/// </summary>
		LAYER_MESSAGE_BOX = 900,
		LAYER_ITEM_DESC = 950,
		LAYER_MESSAGE_BOX2 = 990,			// 반드시 두번째 MessageBox는 번호가 달라야 한다
		LAYER_BONUS_EFFECT = 1000
	}

	public enum PLAYERANIMATION
	{
		PA_STAND_DRIVER = 0,
		PA_STAND_IRON,
		PA_STAND_WEDGE,
		PA_STAND_PUTTER,
		PA_SECONDSTAND_DRIVER,
		PA_UPSWING_DRIVER,
		PA_UPSWING_DRIVERLOWSHOT,
		PA_UPSWING_IRON,
		PA_UPSWING_IRONHIGHSHOT,
		PA_UPSWING_WEDGE,
		PA_UPSWING_WEDGECHIPSHOT,
		PA_UPSWING_WEDGEPITCHSHOT,
		PA_UPSWING_PUTTER,
		PA_DOWNSWING_DRIVER,
		PA_DOWNSWING_DRIVERLOWSHOT,
		PA_DOWNSWING_IRON,
		PA_DOWNSWING_IRONHIGHSHOT,
		PA_DOWNSWING_WEDGE,
		PA_DOWNSWING_WEDGECHIPSHOT,
		PA_DOWNSWING_WEDGEPITCHSHOT,
		PA_DOWNSWING_PUTTER,
		PA_HOLE_DOUBLEBOGEY,
		PA_HOLE_BOGEY,
		PA_HOLE_PAR,
		PA_HOLE_BIRDIE,
		PA_HOLE_BIRDIE2,
		PA_HOLE_ALBATROSS,
		PA_SHOT_PUTTMISS,
		PA_CEREMONY_WIN,
		PA_PVP_LOSEARM,
		PA_PVP_LOSEIDLE,
		PA_SHOP_STAND1,
		PA_SHOP_STAND2,
		PA_SHOP_STAND3,
		PA_COUNT
	};

	public enum CHAR_TYPE
	{
		CHAR_TYPE_BERT,
		CHAR_TYPE_SOHEE,
		CHAR_TYPE_PATRICK,
		CHAR_TYPE_ALTHEA,
		/// <summary>
		/// EVE is pinned to 5, leaving 4 unused; DAVID is 6, CHLOE 7, ALL 8. An array sized by
		/// CHAR_TYPE_COUNT (8) therefore has an empty slot at index 4.
		/// </summary>
		CHAR_TYPE_EVE = 5,
		CHAR_TYPE_DAVID,
		CHAR_TYPE_CHLOE,
		CHAR_TYPE_ALL,			// 모든 캐릭터 사용이 필요한 경우
		/// <summary>
		/// Aliases CHAR_TYPE_ALL (8), so a loop below COUNT excludes ALL, and a switch cannot list
		/// both names.
		/// </summary>
		CHAR_TYPE_COUNT = CHAR_TYPE_ALL,
	};

	public enum CLUBOPTIONCATEGORY
	{
		COC_STATUS_COUNT = 0,	// RARE, UNIQUE, LEGEND 등급에 따라 갯수가 다르다	
		COC_STATUS_RATIO,		// 등급에 따라 %가 적용된다 
		COC_DISTANCE_COUNT,	// 클럽 종류 수에 따라 갯수가 다르다 
		COC_DISTANCE_RATIO, 	// ^n_type 개수
		COC_SKILL_COUNT,	// 일반 10, 러키 10, 히든 30 
		COC_SHOTGAUGE_RATIO,	// 프로 80% 등에 해당된다
		COC_PENALTY_RATIO,
		COC_COUNT,
	};

	public enum FASHIONTYPE
	{
		FT_HAIR = 0,
		FT_FACE,
		FT_BODY,
		FT_HAND,		//! 장갑(Hand)
		FT_BODY2,		//! 아우터(Body2)
		FT_SHOE,		//! 신발(Shoe)
		FT_CAP,			//! 모자(Cap)
		FT_GLASS,		//! 안경(Face)
		FT_COUNT
	};

	// 게이지 판정: COOL 구간의 위쪽 반이 GREAT, 아래쪽 반이 MISS
	public enum PERFECTLEVEL
	{
		PL_PERFECT = 0,
		PL_GREAT,
		PL_MISS,
		PL_OK,
		PL_BAD,
	};

	// 매칭 보상 단계 (MatchingRewardScript의 Step1_ ~ Step3_)
	public enum eMATCHING_REWARD
	{
		/// <summary>
		/// MAX (3) is the only member, so default(eMATCHING_REWARD) is 0, a value with no name.
		/// </summary>
		MAX = 3
	};

	public enum eMATCHING_ROOM_TYPE
	{
		VS = 0,
		VS2,
		MAX
	};

	public enum eMATCHING_HOLE_TYPE
	{
		/// <summary>
		/// C# identifiers cannot begin with a digit, hence the leading underscore. MAX is 3.
		/// </summary>
		_9HOLE = 0,
		_18HOLE,
		_27HOLE,
		MAX
	};

	public enum eMATCHING_TEE_TYPE
	{
		BLACK = 0,
		BLUE,
		WHITE,
		RED,
		YELLOW,
		MAX
	};
	#endregion
}
