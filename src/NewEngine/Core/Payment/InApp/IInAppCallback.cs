/*
 * Callback contract for in-app purchase outcomes: item listing, success, failure, cancellation,
 * restore and purchase updates. Every method takes the same parameters: pid, quantity, uid,
 * additionalInfo and a state object.
 */
using UnityEngine;

public interface IInAppCallback
{
	void GET_ITEM_LIST( string pid, int quantity, string uid, string additionalInfo, object stateValue );

	void BUY_SUCCESS( string pid, int quantity, string uid, string additionalInfo, object stateValue );

	void BUY_FAILED( string pid, int quantity, string uid, string additionalInfo, object stateValue );

	void BUY_CANCELED( string pid, int quantity, string uid, string additionalInfo, object stateValue );
	
	void RESTORE_SUCCESS( string pid, int quantity, string uid, string additionalInfo, object stateValue );

	void PURCHASE_UPDATED( string pid, int quantity, string uid, string additionalInfo, object stateValue );
}
