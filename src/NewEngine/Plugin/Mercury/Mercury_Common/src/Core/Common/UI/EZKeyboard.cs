/*
 * Bundles on-screen keyboard settings: keyboard type, correction, line mode and input flags.
 */
using UnityEngine;

public struct KEYBOARD_INFO
{
	public iPhoneKeyboardType type;
	public bool autoCorrect;
	public bool multiline;
	public bool secure;
	public bool alert;
	public bool hideInput;
	public int insert;
}
