/*
 * Declares an analyzer for application-switch events, given the old and new process names.
 */
using System;

namespace RSIWarrior.Common
{
	public interface IApplicationActivityAnalyzer : IAnalyzer
	{
		void AnalyzeApplicationEvent(string newProcessName, string oldProcessName, DateTime when, TimeSpan duration);
	}
}
