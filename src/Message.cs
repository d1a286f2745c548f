using System;

namespace RSIWarrior.Common
{
	/// <summary>
	/// What every activity message carries: the process it happened in, when, and for how long.
	/// </summary>
	[Serializable]
	public class Message
	{
		private		string		_processName;
		private		DateTime	_eventOccured;
		private		TimeSpan	_duration;

		public Message(string processName, DateTime eventOccured, TimeSpan duration)
		{
			ProcessName		= processName;
			EventOccured	= eventOccured;
			Duration		= duration;
		}

		public string ProcessName
		{
			get { return _processName; }
			set { _processName = value; }
		}

		public DateTime EventOccured
		{
			get { return _eventOccured; }
			set { _eventOccured = value; }
		}

		public TimeSpan Duration
		{
			get { return _duration; }
			set { _duration = value; }
		}
	}
}
