namespace AnimationOrTween
{
	/// <summary>
	/// How the activation or deactivation event will affect the target.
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

	/// <summary>
	/// How the animations will behave when play direction is reversed or toggled.
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// Values are signed so a direction reads as -1, 0 or +1, with Toggle at zero.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}

	/// <summary>
	/// Action to take based on whether 'enable' is set to 'Enable and Play'.
	/// </summary>

	public enum EnableCondition
	{
		DoNothing = 0,
		EnableThenPlay = 1,
	}

	/// <summary>
	/// Action to take if all tweens will end up either disabling or destroying the gameObject.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// Signs match Direction: -1 disables after a reverse play, +1 after a forward one.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}
}
