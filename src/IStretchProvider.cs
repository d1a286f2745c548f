/*
 * Declares loading one stretch by ID, counting stretches, and loading all stretches.
 */
namespace RSIWarrior.Common
{
	public interface IStretchProvider
	{
		Stretch LoadStretch(int stretchID);
		int	CountStretches();
		Stretch[] LoadStretches();
	}
}
