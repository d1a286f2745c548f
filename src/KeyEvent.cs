using System;

namespace RSIWarrior.Common
{
	/// <summary>
	/// Describes one captured key going down or up, with the process it was typed in and its time.
	/// </summary>
	public class KeyEvent : EventArgs
	{
		private readonly Key key;
		private readonly KeyState state;
		private DateTime time;
		private string processName;

		public KeyEvent(string processName, Key key, KeyState state, DateTime time)
		{
			this.processName = processName;
			this.key = key;
			this.state = state;
			this.time = time;
		}

		public virtual string ProcessName
		{
			get
			{
				return processName;
			}
		}

		public virtual DateTime Time
		{
			get
			{
				return time;
			}
		}

		public Key Key
		{
			get
			{
				return key;
			}
		}

		public KeyState State
		{
			get
			{
				return state;
			}
		}
	}
}
