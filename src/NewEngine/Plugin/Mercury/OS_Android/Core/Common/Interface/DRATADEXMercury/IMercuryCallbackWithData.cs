/*
 * Callback contract receiving an integer result together with a JSON data string.
 */
using UnityEngine;

public interface IMercuryCallbackWithData
{
	void onMercuryResultWithData(int result, string jsonData);
}
