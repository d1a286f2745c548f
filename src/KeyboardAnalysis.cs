/*
 * Builds a snapshot of per-key press-duration statistics. Each KeyAnalysis copies the count, mean,
 * sample standard deviation, harmonic mean, minimum and maximum from a Statistics object, and
 * derives a coefficient of variation from them. The outer class holds a list of these items and an
 * overall press count. The list field is internal, so code in the same assembly can append to it,
 * while the public Key property hands out a copy.
 */
using System;
using System.Collections.Generic;

namespace RSIWarrior.Common
{
	public class KeyboardAnalysis
	{
		internal	List<KeyAnalysis>		_items;
		private		uint					_totalKeyPresses;

		public KeyboardAnalysis()
		{
			_items				= new List<KeyAnalysis>();
			_totalKeyPresses	= 0;
		}

// properties

		public KeyAnalysis[] Key
		{
			// ToArray builds a new array on each call, so changing the returned array does not
			// change the list.
			get	{ return _items.ToArray();	}
		}

		public uint TotalKeyPresses
		{
			get{ return _totalKeyPresses;	}
			set{ _totalKeyPresses	= value;}
		}

		public class KeyAnalysis
		{
			private		Key			_key;
			private		uint		_totalPressed;
			private		double		_averagePressedDurationMS;
			private		double		_standardDeviationDurationMS;
			private		double		_harmonicMeanDurationMS;
			private		double		_minPressedDurationMS;
			private		double		_maxPressedDurationMS;
			private		double		_variantCoefficient;

			public KeyAnalysis(Key key, Statistics stats)
			{
				// Any exception raised while reading the statistics is swallowed. Fields assigned
				// before the throw keep their values; the rest stay at zero.
				try
				{
					_key						= key;
					_totalPressed				= stats.SampleCount;
					_averagePressedDurationMS	= stats.Mean;
					_standardDeviationDurationMS= stats.SampleStandardDeviation;
					_harmonicMeanDurationMS		= stats.HarmonicMean;
					_minPressedDurationMS		= stats.Minimum;
					_maxPressedDurationMS		= stats.Maximum;
					// Standard deviation divided by mean: 20 ms over a 100 ms mean gives 0.2. A
					// zero mean yields infinity or NaN in double arithmetic rather than an
					// exception.
					_variantCoefficient			= stats.SampleStandardDeviation / stats.Mean;
				}
				catch(Exception)
				{
				}
			}

			public Key Key
			{
				get	{ return _key;	}
				set	{ _key	= value;}
			}

			public uint TotalPressed
			{
				get	{ return _totalPressed;	}
				set	{ _totalPressed	= value;}
			}

			public double AveragePressedDuration
			{
				get	{ return _averagePressedDurationMS;	}
				set	{ _averagePressedDurationMS	= value;}
			}

			public double StandardDeviationDuration
			{
				get	{ return _standardDeviationDurationMS;	}
				set	{ _standardDeviationDurationMS	= value;}
			}

			public double HarmonicMeanDuration
			{
				get	{ return _harmonicMeanDurationMS;	}
				set	{ _harmonicMeanDurationMS	= value;}
			}

			public double MinPressedDuration
			{
				get	{ return _minPressedDurationMS;	}
				set	{ _minPressedDurationMS	= value;}
			}

			public double MaxPressedDuration
			{
				get	{ return _maxPressedDurationMS;	}
				set	{ _maxPressedDurationMS	= value;}
			}

			public double VariantCoefficient
			{
				get	{ return _variantCoefficient;	}
				set	{ _variantCoefficient	= value;}
			}
		}
	}
}
