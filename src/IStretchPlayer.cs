/*
 * Declares a single call that plays one given stretch.
 */
namespace RSIWarrior.Common
{
	public interface IStretchPlayer
	{
		void				PlayStretch(Stretch stretch);
	}
}
