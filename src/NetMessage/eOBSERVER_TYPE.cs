/*
 * Two observer kinds; MAX_OBSERVER_TYPE equals the number of kinds before it.
 */
namespace NetMessage
{
public enum eOBSERVER_TYPE
{
	OBSERVER_TYPE = 0,
	NONOBSERVER_TYPE = 1,
	MAX_OBSERVER_TYPE = 2,
}
}
