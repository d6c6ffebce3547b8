/*
 * Reward kinds start at zero; REWARD_TYPE_MAX, at 3, equals the number of kinds before it.
 */
namespace NetMessage
{
public enum eREWARD_TYPE
{
	REWARD_TYPE_NONE = 0,
	REWARD_TYPE_SCORE = 1,
	REWARD_TYPE_RANK = 2,
	REWARD_TYPE_MAX = 3,
}
}
