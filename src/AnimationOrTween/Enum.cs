namespace AnimationOrTween

{

	/// <summary>

	/// Animation play method.

	/// </summary>



	public enum Direction

	{

		/// <summary>
		/// Reverse and Forward are sign opposites, and Toggle is zero.
		/// </summary>
		Reverse = -1,

		Toggle = 0,

		Forward = 1,

	}



	/// <summary>

	/// Method used to determine whether a tween should be disabled after it finishes playing.

	/// </summary>



	public enum DisableCondition

	{

		/// <summary>
		/// Uses the same signs as Direction: -1 for reverse and 1 for forward.
		/// </summary>
		DisableAfterReverse = -1,

		DoNotDisable = 0,

		DisableAfterForward = 1,

	}



	public enum EnableCondition

	{

		DoNothing = 0,

		EnableThenPlay = 1,

		IgnoreDisabledState = 2,

	}



	/// <summary>

	/// What kind of action will trigger the method call?

	/// </summary>



	public enum Trigger

	{

		/// <summary>
		/// Values are numbered implicitly from 0, so reordering them changes any stored number.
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
