using UnityEngine;

namespace AnimationOrTween
{
	// Determines how tweening should occur
	public enum Trigger
	{
		/// <summary>
		/// Declaration order fixes the values; add new triggers at the end to keep serialized
		/// settings.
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

	// Direction that the tweens should play in on button events
	public enum Direction
	{
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}

	public enum EnableCondition
	{
		DoNothing = 0,
		EnableThenPlay = 1,
	}

	public enum DisableCondition
	{
		/// <summary>
		/// Uses the same -1/0/1 signs as Direction, so DisableAfterReverse matches
		/// Direction.Reverse.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}
}
