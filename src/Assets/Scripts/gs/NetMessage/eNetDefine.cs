/*
 * Tournament codes for game types, main modes, reward basis and timing, reset schedules and
 * scorecard submission. Every member takes an implicit value counting up from zero, and each enum
 * ends with a MAX member equal to its member count.
 */
namespace gs.Tournament
{
    /// <summary>
    /// Values do not line up with MAINMODE_TYPE: GAME_TYPE_FRIENDSINVITE is 3 while
    /// MAINMODE_FRIENDSINVITE is 2, so converting between them needs a mapping, not a cast.
    /// </summary>
    public enum GAME_TYPE
    {
        GAME_TYPE_SINGLE,
        GAME_TYPE_FRIEND,
        GAME_TYPE_MULTI,
        GAME_TYPE_FRIENDSINVITE,
        GAME_TYPE_TOURSINGLE,
        GAME_TYPE_WORLDRANKING,
        GAME_TYPE_FRIENDLYMATCH,		// 친선대항전
        GAME_TYPE_GUILDMATCH,		// 길드대항전
        GAME_TYPE_GUILDWAR,
        GAME_TYPE_EVENTMATCH,			// 이벤트 매치
        GAME_TYPE_MAX
    };

    public enum MAINMODE_TYPE			// 메인 모드
    {
        MAINMODE_CAREER,
        MAINMODE_CHALLENGE,
        MAINMODE_FRIENDSINVITE,
        MAINMODE_TOUR,
        MAINMODE_WORLDRANKING,
        MAINMODE_FRIENDLYMATCH,
        MAINMODE_GUILDMATCH,
        MAINMODE_GUILDWAR,
        MAINMODE_EVENTMATCH,			// 이벤트 매치
        MAINMODE_MAX
    };

    public enum REWARD_TYPE
    {
        REWARD_TYPE_SCORE,
        REWARD_TYPE_RANK,
        REWARD_TYPE_MAX
    };

    public enum REWARD_TIME_TYPE
    {
        REWARD_TIME_AFTER_TOURNAMENT,
        REWARD_TIME_AFTER_PERIOD,
        REWARD_TIME_MAX
    };

    public enum RESET_TIME_TYPE
    {
        RESET_TIME_DAY,
        RESET_TIME_SUNDAY,
        RESET_TIME_WEDNESDAY,
        RESET_TIME_MONTHLY30TH,
        RESET_TIME_MONTHLY15TH,
        RESET_TIME_END,
        RESET_TIME_MAX
    };

    public enum SCORECARD_SUBMIT_TYPE
    {
        SCORECARD_SUBMIT_FORCE,	// 필수 제출
        SCORECARD_SUBMIT_OPTIONAL,	// 옵셔널 제출
        SCORECARD_SUBMIT_MAX,
    };
}
