/*
 * Declares the pair of calls that saves and loads machine statistics.
 */
namespace RSIWarrior.Common
{
	public interface IStatisticsPersistor
	{
		void					PersistMachineStatistics(MachineStatistics stats);
		MachineStatistics		RetrieveMachineStatistics();
	}
}
