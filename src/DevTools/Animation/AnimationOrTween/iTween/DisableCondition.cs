namespace AnimationOrTween
{
	/// <summary>
	/// Behavior when the tween has finished animating.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// The signs mirror Direction: -1 is after reverse, 0 never disables, 1 is after forward.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}
}
