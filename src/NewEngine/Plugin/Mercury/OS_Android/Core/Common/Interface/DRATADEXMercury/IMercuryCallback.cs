/*
 * Callback contract receiving a single integer result from a Mercury operation.
 */
using UnityEngine;

public interface IMercuryCallback
{
	void onMercuryResult(int result);
}
