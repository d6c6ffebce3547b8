/*
 * Auth notice codes sit in the 13000 block and count up by one.
 */
namespace NetMessage
{
public enum eSERVER_AUTH_NOT
{
	AUTH_NOT_NONE = 13000,
	AUTH_NOT_DUPLICATE = 13001,
	AUTH_NOT_ = 13002,
}
}
