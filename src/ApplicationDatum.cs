/*
 * Holds one application's name together with running totals of its key presses and mouse clicks;
 * ApplicationStatistics adds to both counts and ranks the records by their sum.
 */
using System;

namespace RSIWarrior.Common
{
	/// <summary>
	/// Key presses and mouse clicks counted for one application.
	/// </summary>
	[Serializable]
	public class ApplicationDatum
	{
		private		string		_name;
		private		int			_keyPressCount;
		private		int			_mouseClickCount;

		public ApplicationDatum(string name)
		{
			_name				= name;
			_keyPressCount		= _mouseClickCount	= 0;
		}

// properties
		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}

		public int KeyPressCount
		{
			get { return _keyPressCount; }
			set { _keyPressCount = value; }
		}

		public int MouseClickCount
		{
			get { return _mouseClickCount; }
			set { _mouseClickCount = value; }
		}
	}
}
