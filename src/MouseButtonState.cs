using System;

namespace RSIWarrior.Common
{
	/// <summary>
	/// Flags enumeration to represent the various states
	/// a mouse button can occupy during a short interval.
	/// </summary>
	[Flags]
	public enum MouseButtonState
	{
		/// <summary>
		/// Down is 0 and Up is 1, so Down cannot be tested as a flag.
		/// </summary>
		Down,
		Up
	}
}
