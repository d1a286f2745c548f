/*
 * Carries a mouse click. The base Message gets the process name, time and duration, and this class
 * adds which button was used.
 */
using System;
using System.Windows.Forms;

namespace RSIWarrior.Common
{
	[Serializable]
	public class MouseClickMessage : Message
	{
		private MouseButton				_button;

		/// <summary>
		/// The defaults are an empty name, the current time, one second and the left button.
		/// </summary>
		public MouseClickMessage()
			:this(string.Empty, DateTime.Now, TimeSpan.FromSeconds(1.0), MouseButton.Left)
		{}

		public MouseClickMessage(string processName, DateTime eventOccured, TimeSpan duration, MouseButton button)
			:base(processName, eventOccured, duration)
		{
			Button			= button;
		}

		public MouseButton Button
		{
			get { return _button; }
			set { _button = value; }
		}
	}
}
