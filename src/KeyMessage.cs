/*
 * Carries a key event. The base Message gets the process name, time and duration, and this class
 * adds the key used.
 */
using System;

namespace RSIWarrior.Common
{
	[Serializable]
	public class KeyMessage : Message
	{
		private Key		_key;

		/// <summary>
		/// The defaults are an empty name, the current time, one second and Key.A.
		/// </summary>
		public KeyMessage()
			:this(string.Empty, DateTime.Now, TimeSpan.FromSeconds(1.0), Key.A)
		{}

		public KeyMessage(string processName, DateTime eventOccured, TimeSpan duration, Key key)
			:base(processName, eventOccured, duration)
		{
			KeyUsed	= key;
		}

		public Key KeyUsed
		{
			get { return _key; }
			set { _key = value; }
		}
	}
}
