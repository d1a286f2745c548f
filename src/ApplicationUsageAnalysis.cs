namespace RSIWarrior.Common
{
	/// <summary>
	/// The parts of an application usage overview.
	/// </summary>
	public class ApplicationUsageAnalysis
	{
		/// <summary>
		/// One application's share of all key presses and clicks, in percent.
		/// </summary>
		public class Item
		{
			private		string		_name;
			private		double		_percentage;

			public Item(string name, double percentage)
			{
				_name		= name;
				_percentage	= percentage;
			}

			public string Name
			{
				get	{ return _name;	}
				set	{ _name	= value;}
			}

			public double Percentage
			{
				get	{ return _percentage;	}
				set	{ _percentage	= value;}
			}
		}
	}
}
