/*
 * Three PVP choices, with PVP_NOT_CHOICE at zero before continue and stop.
 */
namespace NetMessage
{
public enum ePVP_CHOICE
{
	PVP_NOT_CHOICE = 0,
	PVP_CONTINUE = 1,
	PVP_STOP = 2,
}
}
