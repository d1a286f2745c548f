/*
 * Three click kinds, single, double and triple, valued 0 to 2.
 */
using System;

namespace RSIWarrior.Common
{
	public enum MouseClickType
	{
		Single,
		Double,
		Tripple
	}
}
