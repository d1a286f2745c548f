/*
 * Declares an analyzer for mouse events per process. Clicks carry the button; moves carry only
 * time and duration.
 */
using System;
using System.Windows.Forms;

namespace RSIWarrior.Common
{
	/// <summary>
	/// Analyzes mouse activity.
	/// </summary>
	public interface IMouseActivityAnalyzer : IAnalyzer
	{
		void AnalyzeClick(string processName, MouseButton button, DateTime when, TimeSpan duration);
		void AnalyzeMove(string processName, DateTime when, TimeSpan duration);
	}
}
