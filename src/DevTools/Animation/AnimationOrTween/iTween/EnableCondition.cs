namespace AnimationOrTween
{
	/// <summary>
	/// What to do if the tweened object is disabled when play is called?
	/// </summary>

	public enum EnableCondition
	{
		/// <summary>
		/// Zero is the enum default, so an unset field does nothing.
		/// </summary>
		DoNothing = 0,
		EnableThenPlay = 1,
		IgnoreDisabledState = 2,
	}
}
