/*
 * Callback contract receiving offerwall reward details: error, message, result, event, asset code
 * and amount.
 */
using UnityEngine;

public interface DRATADEXOfferwallRewardCallback 
{
	void onOfferwallRewardCallback(int error, string errorMessage, int result, string eventID, string assetCode, int assetAmount);
}
