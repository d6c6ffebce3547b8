namespace AnimationOrTween
{
	/// <summary>
	/// UITweener can tween based on the 'forward' factor or its own value, based on this direction.
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// Signed values: Reverse and Forward are opposites, and Toggle sits at zero.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}
}
