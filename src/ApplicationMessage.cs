/*
 * Carries an application-switch event. It passes the new process name, time and duration to the
 * base Message and keeps the old process name itself.
 */
using System;
using System.Windows.Forms;

namespace RSIWarrior.Common
{
	public class ApplicationMessage : Message
	{
		private		string		_oldProcessName;

		/// <summary>
		/// The parameterless constructor uses empty names and the minimum date and time values.
		/// </summary>
		public ApplicationMessage()
			:this(string.Empty, string.Empty, DateTime.MinValue, TimeSpan.MinValue)
		{}
		public ApplicationMessage(string newProcessName, string oldProcessName, DateTime eventOccured, TimeSpan duration)
			:base(newProcessName, eventOccured, duration)
		{
			OldProcessName	= oldProcessName;
		}

		public string OldProcessName
		{
			get { return _oldProcessName; }
			set { _oldProcessName = value; }
		}
	}
}
