namespace AnimationOrTween
{
	/// <summary>
	/// Directions are used by Tween Group, Active Animation and Play Tween to determine which way the tween should play.
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// Reverse and Forward are -1 and +1, with Toggle at 0.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}
}
