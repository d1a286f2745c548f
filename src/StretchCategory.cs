/*
 * Five body areas a stretch can belong to, used to filter stretches by category.
 */
namespace RSIWarrior.Common
{
	public enum StretchCategory
	{
		Arms,
		Back,
		Eyes,
		Legs,
		Neck
	}
}
