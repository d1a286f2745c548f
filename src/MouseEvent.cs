using System;

namespace RSIWarrior.Common
{
	/// <summary>
	/// Describes one captured mouse button going down or up, with the process it happened in and
	/// its time.
	/// </summary>
	public class MouseEvent : EventArgs
	{
		private readonly MouseButton button;
		private readonly MouseButtonState state;
		private DateTime time;
		private string processName;

		public MouseEvent(string processName, MouseButton button, MouseButtonState state, DateTime time)
		{
			this.processName = processName;
			this.button = button;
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

		public MouseButton Button
		{
			get
			{
				return button;
			}
		}

		public MouseButtonState State
		{
			get
			{
				return state;
			}
		}
	}
}
