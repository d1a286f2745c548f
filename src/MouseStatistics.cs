using System;

namespace RSIWarrior.Common
{
	/// <summary>
	/// Click durations in milliseconds over all buttons.
	/// </summary>
	[Serializable]
	public class MouseStatistics
	{
		private		Statistics		_totalClickStats	= new Statistics();

		internal void AddDatum(MouseButton button, DateTime when, TimeSpan duration)
		{
			lock(this)
			{
				_totalClickStats.AddDatum(duration.TotalMilliseconds);
			}
		}

// properties
		public Statistics TotalClickStatistics
		{
			get { return _totalClickStats; }
		}
	}
}
