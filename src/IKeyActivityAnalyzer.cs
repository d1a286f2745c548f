/*
 * Declares an analyzer for key events per process, with time and duration.
 */
using System;

namespace RSIWarrior.Common
{
	public interface IKeyActivityAnalyzer : IAnalyzer
	{
		void AnalyzeKeyEvent(string processName, Key key, DateTime when, TimeSpan duration);
	}
}
