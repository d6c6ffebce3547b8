/*
 * Passes each message unchanged to the engine's Debug log at the matching level; the Unity-named
 * methods behave exactly like the plain ones, so either can be called.
 */
using UnityEngine;

// the game's log, written through the engine's
public class LogManager : Singleton<LogManager>
{
	public void Log(string message)
	{
		Debug.Log(message);
	}

	public void LogError(string message)
	{
		Debug.LogError(message);
	}

	public void LogUnity(string message)
	{
		Debug.Log(message);
	}

	public void LogUnityError(string message)
	{
		Debug.LogError(message);
	}

	public void LogUnityWarning(string message)
	{
		Debug.LogWarning(message);
	}
}
