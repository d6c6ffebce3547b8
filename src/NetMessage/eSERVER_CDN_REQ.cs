/*
 * CDN request codes fill the 16000 block, and each answer code sits 1000 higher.
 */
namespace NetMessage
{
public enum eSERVER_CDN_REQ
{
	CDN_REQ_NONE = 16000,
	CDN_REQ_CDN_VER_INFO = 16001,
	CDN_REQ_ = 16002,
}
}
