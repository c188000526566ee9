namespace AnimationOrTween
{
	/// <summary>
	/// When playing animations or tweens, it's common to want to disable or remove the object once it's animation is complete.
	/// The constants below specify what to do based on the animation direction.
	/// </summary>

	public enum DisableCondition
	{
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}

	/// <summary>
	/// Animation play condition. Can either trigger when enabled (OnEnable) or disabled (OnDisable) are called.
	/// </summary>

	public enum EnableCondition
	{
		DoNothing = 0,
		EnableThenPlay = 1,
	}

	/// <summary>
	/// Direction to animate the tween(s) in.
	/// </summary>

    public enum Direction
    {
        Reverse = -1,
        Toggle = 0,
        Forward = 1,
    }

	/// <summary>
	/// Specify the method you want to use to trigger new tweens.
	/// Should match NGUI's UIButtonMessage script functionality exactly.
	/// </summary>

	public enum Trigger
	{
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
