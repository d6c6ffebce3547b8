using UnityEngine;

public enum ePlatformType
{
	Hub,		//Hub를 사용하는 버전(공식홈페이지를 통해 배포 하는 버전)
	Kakao,		//카카오 api를 사용하는 버전(카카오 홈페이지, 열혈레기온 홈페이지를 통해 배포 하는 버전)
	Facebook,	//Facebook api를 사용하는 버전(공식 홈페이지, 페이스북 홈페이지를 통해 배포하는 버전)
	/// <summary>
	/// Max counts the platforms, so keep it last.
	/// </summary>
	Max,
}

public enum eBuildType 
{
	iPhone_AppStore_Global = 0,
	Android_Google_Global,
	Android_Google_TV_Global,
	Android_Tstore,
	Android_Olleh,

	Android_Samsung_Apps,
	
	/// <summary>
	/// Keep None and Max last, and put real build types above them.
	/// </summary>
	None,
	Max,
}

public enum eCAM_ANI
{
	CAM_ANI_FOCUS,
	CAM_ANI_UNFOCUS,
}
