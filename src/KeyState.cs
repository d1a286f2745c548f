/*
 * Two states of a key, Down and Up, with enum values 0 and 1.
 */
namespace RSIWarrior.Common
{
	public enum KeyState
	{
		Down,
		Up
	}
}
