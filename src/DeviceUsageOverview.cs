/*
 * Holds four summary figures of device use: total key presses and mouse clicks as unsigned counts,
 * and mean press and click durations as doubles. All four start at zero and can be set freely,
 * with nothing checked.
 */
namespace RSIWarrior.Common
{
	public class DeviceUsageOverview
	{
		private		uint		_totalKeypresses;
		private		double		_meanKeyPressDuration;
		private		uint		_totalMouseClicks;
		private		double		_meanMouseClickDuration;

		public DeviceUsageOverview()
		{
			_totalKeypresses		= _totalMouseClicks			= 0;
			_meanKeyPressDuration	= _meanMouseClickDuration	= 0.0;
		}

// properties
		public uint TotalKeypresses
		{
			get{ return _totalKeypresses;	}
			set{ _totalKeypresses	= value;}
		}

		public double MeanKeyPressDuration
		{
			get{ return _meanKeyPressDuration;	}
			set{ _meanKeyPressDuration	= value;}
		}

		public uint TotalMouseClicks
		{
			get{ return _totalMouseClicks;	}
			set{ _totalMouseClicks	= value;}
		}

		public double MeanMouseClickDuration
		{
			get{ return _meanMouseClickDuration;	}
			set{ _meanMouseClickDuration	= value;}
		}
	}
}
