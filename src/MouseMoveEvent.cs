using System;

namespace RSIWarrior.Common
{
	/// <summary>
	/// Describes the start or stop of a mouse movement, with the process it happened in and its
	/// time.
	/// </summary>
	public class MouseMoveEvent : EventArgs
	{
		private readonly MouseMoveType moveType;
		private DateTime time;
		private string processName;

		public MouseMoveEvent(string processName, MouseMoveType moveType, DateTime time)
		{
			this.processName = processName;
			this.moveType = moveType;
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

		public MouseMoveType MoveType
		{
			get
			{
				return moveType;
			}
		}
	}
}
