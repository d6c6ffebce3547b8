namespace gs
{
	public enum PRICE_TYPE
	{
		PRICE_TYPE_GAMEMONEY,
		PRICE_TYPE_CASH,
		PRICE_TYPE_MAX,
		/// <summary>
		/// Shares the value 2 with PRICE_TYPE_MAX, so a loop bounded by MAX never reaches it, and a
		/// switch cannot list both as separate cases.
		/// </summary>
		PRICE_TYPE_NOSALE = PRICE_TYPE_MAX,
	}

	public enum ITEM_LOCKER_EXPENSION_TYPE
	{
		EXPENSION_CLUB,
		EXPENSION_USE,
		EXPENSION_USE_COUNT_MAX,
		EXPENSION_MAX,
	}

    public enum MEMBERSHIPTYPE
    {
        MT_NORMAL = 0,
        MT_FREEPASS,			// 쿠폰광클패스
        MT_SPECIAL,			// 대회호스트가 20명 이상일때 쓰는 것
        MT_VIPEVENT,			// 이벤트용 VIP멤버십
        MT_VIP,				// 돈을 산 vip멤버십	(20%시간 증가, 별 150% 증가, 마일리지 150% 증가)
        MT_COUNT,
    }

	public enum BUY_CATEGORY_TYPE
	{
		// client UI 분류
		BUY_CATEGORY_CLUB,		//! 클럽 (1W - 9I,PW,AW,SW)
		BUY_CATEGORY_FASHION,	//! 패션 (Fashion)
		BUY_CATEGORY_USE,		//! 소모품(Use)
		BUY_CATEGORY_HOT,		//! 히트(Use)
		BUY_CATEGORY_GOLFBAG,	//! 골프백 (파우치/회원권)
		BUY_CATEGORY_ETC,		//! 기타 : 볼마커(Etc)
		BUY_CATEGORY_CHIP,		//! 칩,
		BUY_CATEGORY_COVER,				// 클럽 커버

		BUY_CATEGORY_MAX,		//! 최대 패킷 갯수
	}

	public enum BUY_METHOD
	{
		BUY_METHOD_HOUR = 0, //! 기한제만 가능
		BUY_METHOD_NUMBER = 1,
	}

	public enum ITEM_TYPE
	{
		ITEM_TYPE_CLUB = 0,
		ITEM_TYPE_FASHION,
		ITEM_TYPE_USE,
		ITEM_TYPE_GOLFBAG,
		ITEM_TYPE_ETC,
		ITEM_TYPE_CLUBCOVER,		// 클럽 커버

		ITEM_TYPE_MAX,
	};
}
