/*
 * Declares an internal plugin contract and a public enum of status codes. Every interface method
 * returns a plain int. Most calls also take a GameObject and a method-name string that together
 * name where the result is delivered.
 */
using System;
using UnityEngine;

namespace EvneRen
{
	/// <summary>
	/// The return values are typed int rather than ErrorCode, so comparing them against the enum
	/// needs a cast.
	/// </summary>
	internal interface IEvneRen
	{
		int Initialize();
		int Uninitialize();
		int Auth(GameObject callbackObject, String callbackFunction);
		int Logout(GameObject callbackObject, String callbackFunction);
		int GuestAcquireUid(GameObject callbackObject, String callbackFunction);
		int GuestBind(String guestUid, String candidateUid, GameObject callbackObject, String callbackFunction);

		int ShowDialog(String relativePath, GameObject callbackObject, String callbackFunction);

		int AsyncRequest(String requestName, String param, GameObject callbackObject, String callbackFunction);
		int SocialRequest(String socialService, String requestName, String param, GameObject callbackObject, String callbackFunction);
		int PgsLoginProc(GameObject callbackObject, String callbackFunction);
		int GetIsPGS();
		int SetOption(String key, String value);
	}

	/// <summary>
	/// Plugin-side codes are zero or negative, while protocol codes are positive and grouped by
	/// hundreds in decimal. For example, 0x44C is 1100, 0x4B0 is 1200, 0x578 is 1400, 0x5DC is 1500
	/// and 0x7D0 is 2000.
	/// </summary>
	public enum ErrorCode
	{
		//##########################################################################
		//#################################Plugin###################################
		//##########################################################################
		//For successful
		HUB_E_SUCCESS			=  0x00000000,
		//For plugin
		HUB_E_INUSE				=  -8,
		HUB_E_INVALID			=  -9,
		HUB_E_NOTSUP			=  -16,
		HUB_E_NOMEMORY			=  -17,
		HUB_E_NOTEXIST			=  -28,
		HUB_E_NOOBJECT			=  -99,

		//Facebook 관련 에러코드 2012.12.21
		HUB_E_FBNOTOPEN			=  -100,	//세션 정보가 유효하지 않은 경우

		//For social API plugin
		HUB_E_SOCIAL_NOTSUP		=  -101,	//소셜 사용 불가능한 상태
	
	 //##########################################################################
	 //#################################Protocol#################################
	 //##########################################################################
		HUB_E_UNKNOWN			=  0x0000044C,		
		HUB_E_CONNECT_DB		=  0x0000044D,		
		HUB_E_INVALID_URL		=  0x000004B0,		      
		HUB_E_INVALID_JSON		=  0x000004B1,
		/// <summary>
		/// 0x0000514 has one fewer hex digit than its neighbours but still equals 1300, the start
		/// of its own hundred.
		/// </summary>
		HUB_E_AUTH_FAIL			=  0x0000514,
		HUB_E_DEVICE_DENIED		=  0x00000578,		      
		HUB_E_USER_DENIED		=  0x00000579,
		HUB_E_GUEST_API_DENIED	=  0x0000057A,
		HUB_E_GATEWAY_TIMEOUT	=  0x000005DC,		      
		HUB_E_GATEWAY_BAD_RESPONSE=0x000005DD,
		HUB_E_SERVER_ERROR		=  0x000007D0,

		HUB_E_DIALOG_CLOSE		=  0x000007D1,
		
		// 20XX : social login error
		HUB_E_SOCIAL_AUTH_FAIL	= 0x000007D2,
		/// <summary>
		/// Social login codes continue the 2000 block: 0x7D2 is 2002 and 0x7D3 is 2003.
		/// </summary>
		HUB_E_SOCIAL_ACTION_FAIL= 0x000007D3,
	}
}
