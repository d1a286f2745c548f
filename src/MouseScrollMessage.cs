/*
 * Carries a mouse scroll event with only the base Message's process name, time and duration; the
 * defaults are an empty name, the current time and one second.
 */
using System;
using System.Windows.Forms;

namespace RSIWarrior.Common
{
	[Serializable]
	public class MouseScrollMessage : Message
	{
		public MouseScrollMessage()
			:this(string.Empty, DateTime.Now, TimeSpan.FromSeconds(1.0))
		{}

		public MouseScrollMessage(string processName, DateTime eventOccured, TimeSpan duration)
			:base(processName, eventOccured, duration)
		{
		}
	}
}
