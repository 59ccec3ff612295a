namespace AnimationOrTween
{
	/// <summary>
	/// Standardized way of specifying the desired tween direction
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// Meant to be paired with Play Forward or Reverse. "Tween in the specified direction".
		/// </summary>

		Reverse = -1,

		/// <summary>
		/// Toggle based on it's current position. If it's playing in the forward direction, then reverse will happen.
		/// Similarly, if it's moving in the backward direction, then forward will happen. You should use this option the most if you call the event repeatedly.
		/// In this case the tween will continue from where it is, and not stutter.
		/// </summary>

		Toggle = 0,

		/// <summary>
		/// Meant to be paired with Play Forward or Reverse. "Tween in the specified direction".
		/// </summary>

		Forward = 1,
	}

	/// <summary>
	/// Used by NGUI animations -- specifies what happens when you try and tween a disabled target
	/// </summary>

	public enum EnableCondition
	{
		/// <summary>
		/// Do nothing
		/// </summary>

		DoNothing,

		/// <summary>
		/// Enable the component then tween normally
		/// </summary>

		EnableThenPlay,

		/// <summary>
		/// Playback the tween even if the component is disabled
		/// </summary>

		IgnoreDisabledState,
	}

	/// <summary>
	/// Used by NGUI animations -- specifies what happens when a tween finishes
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// Disable when a tween finishes reverse
		/// </summary>

		DisableAfterReverse = -1,

		/// <summary>
		/// Do nothing
		/// </summary>

		DoNotDisable = 0,

		/// <summary>
		/// Disable when playback finishes forward
		/// </summary>

		DisableAfterForward = 1,
	}
}
