/*
 * Callback contract reporting license authorization success or failure, each with a state object.
 */
using UnityEngine;

public interface ILicenseCallback
{
	void AUTHORIZE_LICENSE_SUCCESS( object stateValue );

	void AUTHORIZE_LICENSE_FAILED( object stateValue );
}
