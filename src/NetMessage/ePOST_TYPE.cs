/*
 * Three post kinds numbered 1000, 2000 and 3000, each a thousand apart.
 */
namespace NetMessage
{
public enum ePOST_TYPE
{
	POST_REQ = 1000,
	POST_ANS = 2000,
	POST_NOT = 3000,
}
}
