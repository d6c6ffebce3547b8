using System;

namespace NetMessage
{
    #region enum
	/// <summary>
	/// PUTT_MAX is 5, one past the last kind, so it can bound a loop or size an array; new kinds go
	/// before it.
	/// </summary>
	public enum ePUTT_TYPE
	{
		PUTT_NONE = 0,
		PUTT_LONG,
		PUTT_SHORT,
		PUTT_NORMAL,
		PUTT_MULLIGAN,
		PUTT_MAX,
	}

	public enum ePOUCH_VALUE_TYPE
	{
		eVALUE_DEFAULT = 0,
		eVALUE_BASIC,
		eVALUE_ADVANCED,
		eVALUE_RARE,
	}
	
	public enum eHISTORYSTATUS
	{
		HISTORY_PLAYING = 0,
		HISTORY_HOLEIN,
		HISTORY_CUTOFF,
		HISTORY_DOUBLEPAR
	}
	
	/// <summary>
	/// Values are implicit, so the trailing numbers hold only while the order is kept; inserting a
	/// tile shifts every later value, e.g. MT_RAILROAD would stop being 32.
	/// </summary>
	public enum eMAP_TILE
	{
		MT_CARA = 0,
		MT_GREEN,				//1
		MT_FAIRWAY,				//2
		MT_WATERHAZARD,			//3
		MT_SEMIROUGH,			//4
		MT_HEAVYROUGH,			//5
		MT_BUNKER,				//6
		MT_HOLE,				//7
		MT_TSHOT,				//8
		MT_STONEROAD,			//9
		MT_STONEFRAME,			//10
		MT_STONEWALL,			//11
		MT_STAIR,				//12
		MT_RESIDENTIALAREA,		//13
		MT_PARKROAD,			//14
		MT_ROAD,				//15
		MT_MOUNTAIN,			//16
		MT_MOUNTAINROCK,		//17
		MT_ROCK,				//18
		MT_WATERWALL,			//19
		MT_SEMIROUGH_OB,		//20
		MT_HEAVYROUGH_OB,		//21
		MT_STONEROAD_OB,		//22
		MT_STONEFRAME_OB,		//23
		MT_RESIDENTIALAREA_OB,	//24
		MT_PARKROAD_OB,			//25
		MT_GREEN_OB,			//26
		MT_BUNKER_OB,			//27
		MT_FAIRWAY_OB,			//28
		MT_ROAD_OB,				//29
		MT_MOUNTAIN_OB,			//30
		MT_ROCK_OB,				//31

		MT_RAILROAD,			//32
		MT_ROCKWALL,			//33
		MT_FAIRWAY_SEMIROUGH,	//34
		MT_RAILROADSEMIROUGH,	//35
		MT_ICEPLACE,			//36
		
		MT_NO_CALC_AREA,		//37 내부에서만 사용함, 
		MT_NOF_AREA,			//38 내부에서만 사용함,
		MT_ONTARGET,			//39 내부에서만 사용함, 관리자용 흐을 막은 위치 표시 용도
	}
	public enum eCELE_REWARD_TYPE
	{
		eCELE_REWARD_NONE = 0,
		eCELE_REWARD_GP,					
		eCELE_REWARD_STAR,						
		eCELE_REWARD_HEART,						
	}
	/// <summary>
	/// GP is 3 here but 1 in eCELE_REWARD_TYPE, so the two reward enums cannot be cast into each
	/// other.
	/// </summary>
	public enum eEVENT_BAR_REWARD_TYPE
	{
		EVENT_BAR_REWARD_NONE = 0,
		EVENT_BAR_REWARD_ITEM,
		EVENT_BAR_REWARD_STAR,
		EVENT_BAR_REWARD_GP,
		EVENT_BAR_REWARD_CHIP,
		EVENT_BAR_REWARD_HEART,
	}

    public enum eSKILL_TARGET                               // 스킬 사용시 타겟 (기기를 변경하지 않는 다는 전제 하에 1타만 체크)
    {
        eTARGET_NONE = 0,                                   // 타겟 없음
        eTARGET_AOE = 1,                                    // 셧장비
        eTARGET_ENEMY = 2,                                  // 상대방
        eTARGET_MAX = 3,
    }
	/// <summary>
	/// ATTACH_NONE takes 0, so each kind sits one above its eITEM_TYPE counterpart, e.g.
	/// ATTACH_CLUB is 1 while ITEM_TYPE_CLUB is 0.
	/// </summary>
	public enum eATTACH_ITEM_TYPE
	{
		ATTACH_NONE,
		ATTACH_CLUB,
		ATTACH_FASHION,
		ATTACH_USE,
		ATTACH_GOLFBAG,
		ATTACH_GP,
		ATTACH_STAR,
		ATTACH_HEART,
		ATTACH_CHIP,
		ATTACH_ETC,
		ATTACH_PACKAGE,
		ATTACH_TROPHY,
		ATTACH_CORVER,
	}
	public enum eST_UPGRADE_STAT
	{
		eUPGRADE_SUCCESS = 0,					// 성공
		eUPGRADE_FAIL_MINGRADE,					// 제한 능력치 이상으로 올릴 수 없음
		eUPGRADE_FAIL_UNABLE,					// 해당 능력치( ex. 방어력 )은 올릴 수 없음
	}
	
	public enum ePOUCH_DATA
	{
		ePD_DEMAGE = 0,
        ePD_RANGE,					// 다른 스킬의 Range 에 따른다 완성된 스킬의 이름을 찾아 넣을 것
		ePD_RANGE_1,				// 타겟에서 중앙으로 거리
		ePD_RANGE_2,				// 중앙에서 타겟으로 거리
		ePD_INTERVAL,
		ePD_SR_DEMAGE_RATE,			// 데미지 비율
		ePD_SR_MOVE_POINT,			// 움직인 거리
		ePD_SR_DEMAGE_INTERVAL,	
		ePD_ARRIVE_TIME,			// 도착시간
		ePD_CHANGE_TARGET,			// 서맨사용 타겟 변경 스킬
		ePD_CHANGE_RATE,			// 타겟이 변경될 확률
		ePD_HOLE,					// 바뀔 홀 넘버
		ePD_RATE,					// 피해량 배율
		ePD_RATE_PERMIT_RATE,		// 멤버 파우치(과거 gal 파우치) 스킬을 선택 시 확률
		ePD_RATE_BEFORE_STRONG,		// 멤버 파우치(과거 gal 파우치) 스킬을 선택 시 항상 강하게 적용
		ePD_GAP_LIMIT_LOW,			// 결과차이가 이 기준보다 낮은 경우 다른 확률을 적용
		ePD_GAP,					// 결과 차이
		ePD_KEEP_SCORE,				// 홀에서 유지되는 점수
		ePD_PERMIT_RATE_BEFORE,		// 결과가 이 기준보다 낮은 경우 성공 확률
		ePD_PERMIT_RATE_AFTER,		// 결과가 이 기준보다 높은 경우 성공 확률
		ePD_HEIGHT,			
		ePD_SR_DEAD,
		/// <summary>
		/// Equals the entry count, 22, so it can size an array indexed by this enum; new slots go
		/// before it.
		/// </summary>
		MAX_POUCH_DATA,
	}
	public enum eBIND_CHOICE
    {
        BIND_BEFORE = 0,
        BIND_CURRENT,
        BIND_MAX,
    }
	#endregion enum
}
