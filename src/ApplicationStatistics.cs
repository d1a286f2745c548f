using System;
using System.Collections.Generic;

namespace RSIWarrior.Common
{
	/// <summary>
	/// Usage counts per application, kept most used first (key presses plus clicks); records with
	/// equal use keep the order in which they were first seen.
	/// </summary>
	[Serializable]
	public class ApplicationStatistics
	{
		private		List<ApplicationDatum>		_items	= new List<ApplicationDatum>();

		internal void AddDatum(string appName, int keyPresses, int mouseClicks)
		{
			lock(this)
			{
				int					index	= _items.FindIndex(item => item.Name == appName);
				if(index < 0)
				{
					_items.Add(new ApplicationDatum(appName));
					index					= _items.Count - 1;
				}
				ApplicationDatum	datum	= _items[index];
				datum.KeyPressCount			+= keyPresses;
				datum.MouseClickCount		+= mouseClicks;
				// Moves the record up past every less used one.
				while(index > 0 && Usage(_items[index - 1]) < Usage(datum))
				{
					_items[index]			= _items[index - 1];
					index--;
				}
				_items[index]				= datum;
			}
		}

		public IEnumerator<ApplicationDatum> GetEnumerator()
		{
			return _items.GetEnumerator();
		}

		private static int Usage(ApplicationDatum datum)
		{
			return datum.KeyPressCount + datum.MouseClickCount;
		}

// properties
		public int Length
		{
			get { return _items.Count; }
		}

		public ApplicationDatum this[int index]
		{
			get { return _items[index]; }
		}
	}
}
