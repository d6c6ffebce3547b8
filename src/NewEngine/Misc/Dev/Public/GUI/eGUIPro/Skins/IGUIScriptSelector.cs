/*
 * Contract for drawing a script picker that returns a MonoBehaviour and updates a method name by
 * reference.
 */
using UnityEngine;

public interface IGUIScriptSelector
{
	MonoBehaviour DrawScriptSelection( MonoBehaviour script, ref string method );
}
