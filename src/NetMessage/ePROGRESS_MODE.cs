/*
 * Two progress modes; MAX_PROGRESS_MODE equals the number of modes before it.
 */
namespace NetMessage
{
public enum ePROGRESS_MODE
{
	GENERAL_MODE = 0,
	SPEED_MODE = 1,
	MAX_PROGRESS_MODE = 2,
}
}
