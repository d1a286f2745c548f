/*
 * Flags for mouse buttons, each on its own bit, with None equal to zero.
 */
using System;

namespace RSIWarrior.Common
{
	[Flags]
	public enum MouseButton
	{
		Left = 0x00100000,
		Middle = 0x00400000,
		None = 0x00000000,
		Right = 0x00200000,
		XButton1 = 0x00800000,
		XButton2 = 0x01000000
	}
}
