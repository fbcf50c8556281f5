namespace AnimationOrTween
{
	/// <summary>
	/// List of methods you can choose when activating a tween.
	/// </summary>

	public enum Trigger
	{
        /// <summary>
        /// This event will be processed when clicked on
        /// </summary>

        OnClick,
        /// <summary>
        /// This event will be processed when pointing a mouse or hovering over the collider.
        /// </summary>

        OnHover,

		/// <summary>
		/// This event will be processed when the widget gets pressed.
		/// </summary>

		OnPress,

		/// <summary>
		/// Same as OnHover, but fires off a target TRUE condition.
		/// </summary>

		OnHoverTrue,

		/// <summary>
		/// Same as OnHover but fires off a target FALSE condition.
		/// </summary>

		OnHoverFalse,

		/// <summary>
		/// Same as OnPress, but fires off a target TRUE condition.
		/// </summary>

		OnPressTrue,

		/// <summary>
		/// Same as OnPress, but fires off a target FALSE condition.
		/// </summary>

		OnPressFalse,

		/// <summary>
		/// Forwarded from the Toggle component. State = activation state.
		/// </summary>
		
		OnActivate,

		/// <summary>
		/// Same as OnActivate, but fires off a target TRUE condition.
		/// </summary>

		OnActivateTrue,

		/// <summary>
		/// Same as OnActivate, but fires off a target FALSE condition.
		/// </summary>

		OnActivateFalse,

        /// <summary>
        /// This event will be processed when double clicked
        /// </summary>

        OnDoubleClick,

        /// <summary>
        /// Marks sender(with the script)'s state to selected and any previously selected item to deselected.
        /// </summary>

        OnSelect,

        /// <summary>
        /// This event will be processed when the widget has been selected.
        /// </summary>

        OnSelectTrue,

        /// <summary>
        /// This event will be processed when the widget has been deselected.
        /// </summary>

        OnSelectFalse
	}

	/// <summary>
	/// Direction in which to play the animation.
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// Play the animation in reverse.
		/// </summary>

		Reverse = -1,

		/// <summary>
		/// Toggle the direction based on how the tweener was activated.
		/// </summary>

		Toggle = 0,

		/// <summary>
		/// Play the animation forward.
		/// </summary>

		Forward = 1,
	}

	/// <summary>
	/// Result of the evaluation.
	/// </summary>

	public enum EnableCondition
	{
		/// <summary>
		/// The GameObject(s) will get enabled f they were not already active.
		/// </summary>

		EnableThenPlay = 1,

		/// <summary>
		/// Nothing will happen as the result of the animation playing if the GameObject is disabled.
		/// </summary>

		DoNothing = 0,
	}

	/// <summary>
	/// Result of the evaluation.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// The GameObject(s) affected will get disabled after the animation completes in reverse.
		/// </summary>

		DisableAfterReverse = -1,

		/// <summary>
		/// Nothing will happen after the tween completes.
		/// </summary>

		DoNotDisable,

		/// <summary>
		/// The GameObject(s) affected will get disabled after the animation completes in a forward drection.
		/// </summary>

		DisableAfterForward,
	}
}
