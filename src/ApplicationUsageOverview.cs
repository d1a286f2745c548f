using System.Collections.Generic;

namespace RSIWarrior.Common
{
	/// <summary>
	/// The top applications' shares and the share of all the others, built by MachineStatistics,
	/// which fills the fields directly.
	/// </summary>
	public class ApplicationUsageOverview
	{
		internal	List<ApplicationUsageAnalysis.Item>		_items;
		internal	double									_remainderPercentage;

		public ApplicationUsageOverview()
		{
			_items					= new List<ApplicationUsageAnalysis.Item>();
			_remainderPercentage	= 0.0;
		}

// properties

		public ApplicationUsageAnalysis.Item[] Items
		{
			// Returns a copy, so changing the array does not change this overview.
			get	{ return _items.ToArray();	}
		}

		public double RemainderPercentage
		{
			get{ return _remainderPercentage;	}
			set{ _remainderPercentage	= value;}
		}
	}
}
