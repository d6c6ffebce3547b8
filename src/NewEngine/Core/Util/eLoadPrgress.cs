using UnityEngine;

public enum eLoadingProgress
{
	start = 0,
	Load,			// 리소스 로딩
	End,
	/// <summary>
	/// Max is the count of stages, so add new ones before it.
	/// </summary>
	Max,
}
