namespace RSIWarrior.Common
{
	/// <summary>
	/// Enumeration to determine stop/start of mouse move.
	/// </summary>
	public enum MouseMoveType
	{
		/// <summary>
		/// Marks the start or end of a mouse movement.
		/// </summary>
		Started,
		Stopped
	}
}
