namespace AnimationOrTween
{
	/// <summary>
	/// Determines what happens when the elements are re-enabled while still playing an animation.
	/// </summary>

	public enum EnableCondition
	{
		/// <summary>
		/// 0 is the default, so an unset field means DoNothing.
		/// </summary>
		DoNothing = 0,
		EnableThenPlay = 1,
	}
}
