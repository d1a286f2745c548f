/*
 * Pairs one key with the Statistics of its presses. The Statistics reference is stored as given,
 * so later data added to that object shows through this datum.
 */
using System;

namespace RSIWarrior.Common
{
	/// <summary>
	/// The press statistics of one key.
	/// </summary>
	[Serializable]
	public class KeyDatum
	{
		private		Key				_key;
		private		Statistics		_statistics;

		public KeyDatum(Key key, Statistics statistics)
		{
			_key		= key;
			_statistics	= statistics;
		}

// properties
		public Key Key
		{
			get { return _key; }
			set { _key = value; }
		}

		public Statistics Statistics
		{
			get { return _statistics; }
			set { _statistics = value; }
		}
	}
}
