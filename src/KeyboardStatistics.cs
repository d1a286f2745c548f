using System;
using System.Collections;

namespace RSIWarrior.Common
{
	[Serializable]
	public class KeyboardStatistics
	{
// attributes
		private			IDictionary			_keyPressStatsByDay	= new Hashtable();
		/// <summary>
		/// One slot per Key value, 0 through 182; the array index equals the enum value.
		/// </summary>
		private			KeyDatum[]			_keys				= new KeyDatum[(int) Key.Zoom + 1];
		private			Statistics			_totalStats			= new Statistics();
// operations
		public KeyboardStatistics()
		{
			for(int x = 0; x <= (int) Key.Zoom; x++)
				_keys[x]	= new KeyDatum((Key) x, new Statistics());
		}

		internal void AddDatum(Key key, DateTime when, TimeSpan duration)
		{
			lock(this)
			{
				// Local midnight of the event day, so presses are grouped per calendar day in
				// local time.
				DateTime			dayKey	= when.ToLocalTime().Subtract(when.ToLocalTime().TimeOfDay);
				Statistics			stats	= null;
				if(_keyPressStatsByDay[dayKey] == null)
				{
					stats					= new Statistics();
					stats.AddDatum(duration.TotalMilliseconds);
					_keyPressStatsByDay.Add(dayKey, stats);
				}
				else
					((Statistics) _keyPressStatsByDay[dayKey]).AddDatum(duration.TotalMilliseconds);
				// Indexes by the enum value; a value outside 0 to 182 throws.
				_keys[(int) key].Statistics.AddDatum(duration.TotalMilliseconds);
				_totalStats.AddDatum(duration.TotalMilliseconds);
			}
		}

// properties
		public Statistics TotalKeyPressStatistics
		{
			get { return _totalStats; }
		}

		// returns an array of 7 elements, 
		// where each data corresponds to a day of week (eg, {sunday, monday, etc.})
		public Statistics[] GetWeekDayKeyPressStatistics()
		{
			// Each weekday gets one sample per recorded day, holding that day's press count, e.g.
			// two Mondays with 100 and 300 presses give a Monday mean of 200.
			Statistics[]		retVal	= new Statistics[7];
			retVal[0]					= new Statistics();	// sunday
			retVal[1]					= new Statistics();	// monday
			retVal[2]					= new Statistics();	// tuesday
			retVal[3]					= new Statistics();	// wednesday
			retVal[4]					= new Statistics();	// thursday
			retVal[5]					= new Statistics();	// friday
			retVal[6]					= new Statistics();	// saturday

			ICollection			keys	= _keyPressStatsByDay.Keys;
			Statistics			stats;
			int					weekDay;
			lock(this)
			{
				foreach(DateTime day in keys)
				{	// weekdays are weight only by number of samples,
					// irrespective of the distribution/frequency within those samples
					// (a distribution is not supported on a dimension/field of non-equal-distance between values)
					stats						= (Statistics) _keyPressStatsByDay[day];
					weekDay						= (int) day.DayOfWeek;
					retVal[weekDay].AddDatum(stats.SampleCount);
				}
			}
			
			return retVal;
		}

		/// <summary>
		/// Returns the daily statistics in date order, oldest first.
		/// </summary>
		public Statistics[] GetAllDailyKeyPressStatistics()
		{
			lock(this)
			{
				ICollection		keys	= _keyPressStatsByDay.Keys;
				DateTime[]		days	= (new ArrayList(keys).ToArray(typeof(DateTime))) as DateTime[];
				Array.Sort(days);
				ArrayList		list	= new ArrayList();
				for(int x = 0; x < days.Length; x++)
					list.Add(_keyPressStatsByDay[days[x]]);
				return list.ToArray(typeof(Statistics)) as Statistics[];
			}
		}

		// throws on a key not in the Key enumeration
		public Statistics GetSingleKeyStatistics(Key key)
		{
			return _keys[(int) key].Statistics;
		}

		public KeyboardAnalysis GetKeyboardAnalysis()
		{
			KeyboardAnalysis		retVal		= new KeyboardAnalysis();

			foreach(KeyDatum datum in GetUniqueKeyStats())
			{
				// Set inside the loop, so with no keys the total stays 0.
				retVal.TotalKeyPresses		= _totalStats.SampleCount;
				retVal._items.Add(new KeyboardAnalysis.KeyAnalysis(datum.Key, datum.Statistics));
			}
			return retVal;
		}

		/// <summary>
		/// Returns the internal array itself, not a copy.
		/// </summary>
		public KeyDatum[]	GetUniqueKeyStats()
		{
			return _keys;
		}
	}
}
