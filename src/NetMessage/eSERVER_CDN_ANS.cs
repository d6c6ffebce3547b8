/*
 * CDN answer codes fill the 17000 block, a thousand above the request codes.
 */
namespace NetMessage
{
public enum eSERVER_CDN_ANS
{
	CDN_ANS_NONE = 17000,
	CDN_ANS_CDN_VER_INFO = 17001,
	CDN_ANS_ = 17002,
}
}
