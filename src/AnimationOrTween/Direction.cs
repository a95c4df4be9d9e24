namespace AnimationOrTween
{
	/// <summary>
	/// Direction that the animation should play, when the OnClick event is set.
	/// </summary>

	public enum Direction
	{
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}
}
