/*
 * Callback contract receiving an integer result from an offerwall operation.
 */
using UnityEngine;

public interface DRATADEXOfferwallCallback
{
	void onOfferwallCallback(int result);
}
