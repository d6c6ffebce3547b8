/*
 * Callback contract reporting targeting outcome as an integer target or an error code.
 */
using UnityEngine;

public interface ISelectTargetCallback
{
	void TARGETING_SUCCESS( int target );

	void TARGETING_FAILED( int error );
}
