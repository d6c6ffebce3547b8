/*
 * Six plus kinds, with PLUS_NONE at zero and the others numbered 1 through 5.
 */
namespace NetMessage
{
public enum ePLUS_TYPE
{
	PLUS_NONE = 0,
	PLUS_GP = 1,
	PLUS_SP = 2,
	PLUS_CHIP = 3,
	PLUS_DRINK = 4,
	PLUS_EXP = 5,
}
}
