using UnityEngine;

public enum ItemExperienceProgress
{
	EXPERIENCE_SELECT_BTN,		//튜토리얼 아이템 테이블에서 튜토리얼을 선택했을경우 (마이룸, 배틀패스에 해당하는 아이템 선택)
	EXPERIENCE_CONTINUE_GAME,	//해당 튜토리얼에서 진행을 누른경우
	/// <summary>
	/// Sentinel count of the steps, so keep it last.
	/// </summary>
	EXPERIENCE_MAX,				
}
