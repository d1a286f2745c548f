using System;

namespace RSIWarrior.Common
{
	/// <summary>
	/// Descriptive figures of a series of values, kept as running sums so no sample is stored.
	/// With no data each figure is NaN, as dividing by a zero count gives.
	/// </summary>
	[Serializable]
	public class Statistics
	{
		private		uint		_sampleCount;
		private		double		_mean;
		private		double		_sumOfSquaredDeviations;
		private		double		_sumOfReciprocals;
		private		double		_minimum;
		private		double		_maximum;

		public Statistics()
		{
			_sampleCount				= 0;
			_mean						= _sumOfSquaredDeviations	= _sumOfReciprocals	= 0.0;
			_minimum					= _maximum					= double.NaN;
		}

		public void AddDatum(double value)
		{
			if(_sampleCount == 0 || value < _minimum)
				_minimum				= value;
			if(_sampleCount == 0 || value > _maximum)
				_maximum				= value;
			_sampleCount++;
			// Welford's update keeps the mean and the squared deviations without a list of samples.
			double		delta			= value - _mean;
			_mean						+= delta / _sampleCount;
			_sumOfSquaredDeviations		+= delta * (value - _mean);
			_sumOfReciprocals			+= 1.0 / value;
		}

// properties
		public uint SampleCount
		{
			get { return _sampleCount; }
		}

		public double Mean
		{
			get { return _sampleCount == 0 ? double.NaN : _mean; }
		}

		public double SampleVariance
		{
			get { return _sampleCount == 0 ? double.NaN : _sumOfSquaredDeviations / (_sampleCount - 1.0); }
		}

		public double SampleStandardDeviation
		{
			get { return Math.Sqrt(SampleVariance); }
		}

		public double HarmonicMean
		{
			get { return _sampleCount / _sumOfReciprocals; }
		}

		public double Minimum
		{
			get { return _minimum; }
		}

		public double Maximum
		{
			get { return _maximum; }
		}
	}
}
