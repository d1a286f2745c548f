/*
 * Declares callbacks for a change of strain level and for break time.
 */
namespace RSIWarrior.Common
{
	public interface IStrainMonitor
	{
		void				StrainChanged(double oldStrainLevel, double newStrainLevel);
		void				BreakTime();
	}
}
