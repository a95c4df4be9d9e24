namespace AnimationOrTween
{
	/// <summary>
	/// Disable the animation when finished property.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// Animation will be left active when finished.
		/// </summary>
		DoNotDisable = 0,

		/// <summary>
		/// Animation will be disabled if the animation finished in forward direction.
		/// </summary>
		DisableAfterForward = 1,

		/// <summary>
		/// Animation will be disabled if the animation finished in reverse direction.
		/// </summary>
		DisableAfterReverse = -1,
	}
}
