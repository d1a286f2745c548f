/*
 * Event data for one key press, holding the process name, the character and the time it was given,
 * plus a Handled flag that any receiver may set.
 */
using System;

namespace RSIWarrior.Common
{
	public class KeyPressEvent : EventArgs
	{
		private bool handled;
		private readonly char keyChar;
		private DateTime time;
		private string processName;

		public KeyPressEvent(string processName, char keyChar, DateTime time)
		{
			this.processName = processName;
			this.keyChar = keyChar;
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

		/// <summary>
		/// This class only stores the flag and never reads it.
		/// </summary>
		public bool Handled
		{
			get
			{
				return handled;
			}
			set
			{
				handled = value;
			}
		}

		public char KeyChar
		{
			get
			{
				return keyChar;
			}
		}
	}
}
