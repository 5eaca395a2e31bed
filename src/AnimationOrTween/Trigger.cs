namespace AnimationOrTween
{
	/// <summary>
	/// Animation triggers supported by Tween Group and Active Animation.
	/// </summary>

	public enum Trigger
	{
		/// <summary>
		/// No explicit values, so each member's number is its position; inserting one renumbers the
		/// later members.
		/// </summary>
		OnClick,
		OnHover,
		OnPress,
		OnHoverTrue,
		OnHoverFalse,
		OnPressTrue,
		OnPressFalse,
		OnActivate,
		OnActivateTrue,
		OnActivateFalse,
		OnDoubleClick,
		OnSelect,
		OnSelectTrue,
		OnSelectFalse,
	}
}
