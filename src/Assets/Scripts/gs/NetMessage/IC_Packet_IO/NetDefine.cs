/*
 * Numeric codes for friend platforms, benefit confirmations, weekdays, reward kinds and money
 * kinds; members are plain integers, so reordering them changes their values.
 */
namespace gs
{
	public enum eFRIEND_PLAFORM_TYPE
	{
		FRIEND_PLAFORM_TYPE_HIVE = 0,					// HIVE
		FRIEND_PLAFORM_TYPE_FACEBOOK = 1,				// Facebook 같은 Plaform
		FRIEND_PLAFORM_TYPE_MAX = 2,
		/// <summary>
		/// Value 3 lies past the MAX member (2), so ranges bounded by MAX leave this one out.
		/// </summary>
		FRIEND_PLAFORM_TYPE_PARSE = 3,				// Parse
	};

    public enum eBENEFIT_CONFIRM_TYPE
    {
        eHUB_JOIN = 0,
        eGUEST_REGIST = 1,
        eFRIEND_ADD = 2,
    };

    public enum eDAYOFWEEK
	{
		SUNDAY = 0,
		MONDAY = 1,
		TUESDAY = 2,
		WEDNESDAY = 3,
		THURSDAY = 4,
		FRIDAY = 5,
		SATURDAY = 6,

		/// <summary>
		/// Takes the value 7, one past SATURDAY, so it serves as the number of days.
		/// </summary>
		DAYOFWEEK_MAX
	};

    public enum eREWARD_TYPE
    {
        REWARD_EXP = 0,
        REWARD_ITEM,
        REWARD_GRADE,
        REWARD_COIN,
        REWARD_GP,
        REWARD_SP,
        REWARD_DRINK,
        REWARD_SKILL,
        REWARD_FASHION,
        REWARD_PACKAGE,
        REWARD_COUNT,
    };

    public enum eMoneyType
    {
        GP = 0,
        SP,
        CHIP,
        DRINK,
        CASH,

        NONE
    };
}
