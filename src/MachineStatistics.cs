/*
 * Gathers one machine's usage records into application, mouse and keyboard statistics and derives
 * summary overviews from them. Each AddDatum overload forwards a key press or click to the
 * matching device statistics and credits the named application, with counts (1, 0) for a key and
 * (0, 1) for a click. The two Get methods only read the collected statistics.
 */
using System;

namespace RSIWarrior.Common
{
	[Serializable]
	public class MachineStatistics
	{
		public Guid ID {
			get {
				return _id;
			}
			set {
				_id = value;
			}
		}

		public string Name {
			get {
				return _name;
			}
			set {
				_name = value;
			}
		}

		public ApplicationStatistics Applications {
			get {
				return _applications;
			}
			set {
				_applications = value;
			}
		}

		public MouseStatistics Mouse {
			get {
				return _mouse;
			}
			set {
				_mouse = value;
			}
		}

		public KeyboardStatistics Keyboard {
			get {
				return _keyboard;
			}
			set {
				_keyboard = value;
			}
		}

		/// <summary>
		/// While nothing has been recorded, the getter reports the current UTC time instead of the
		/// MinValue sentinel.
		/// </summary>
		public DateTime FirstRecordEnteredOn
		{
			get
			{
				if (_firstRecordEnteredOn == DateTime.MinValue)
				{
					return DateTime.UtcNow;
				}
				return _firstRecordEnteredOn;
			}
			set
			{
				_firstRecordEnteredOn = value;
			}
		}

		/// <summary>
		/// The first topNumberOfApps - 1 entries, in collection order, each get their own share of
		/// all key presses plus clicks. The last slot is either the final app itself, when there
		/// are exactly topNumberOfApps, or a remainder covering all the rest. With a top of 3 and
		/// counts 50, 30, 10, 6, 4, the items are 50 and 30 and the remainder is 20.0.
		/// </summary>
		public ApplicationUsageOverview GetApplicationUsageOverview(int topNumberOfApps)
		{
			var overview = new ApplicationUsageOverview();

			double totalOperations = 0;
			foreach (var app in this.Applications)
			{
				totalOperations += app.MouseClickCount + app.KeyPressCount;
			}

			// With no recorded operations the overview stays empty and no division by zero occurs.
			if (totalOperations > 0)
			{
				for (int i = 0; i < topNumberOfApps - 1 && i < this.Applications.Length; ++i)
				{
					var percentage = ((this.Applications[i].KeyPressCount + this.Applications[i].MouseClickCount) / totalOperations) * 100;
					overview._items.Add(new ApplicationUsageAnalysis.Item(this.Applications[i].Name, percentage));
				}

				if (Applications.Length == topNumberOfApps)
				{
					var index = this.Applications.Length - 1;
					var percentage = ((this.Applications[index].KeyPressCount + this.Applications[index].MouseClickCount) / totalOperations) * 100;
					overview._items.Add(new ApplicationUsageAnalysis.Item(this.Applications[index].Name, Math.Round(percentage, 1)));
				}
				else if (this.Applications.Length > topNumberOfApps)
				{
					int sum = 0;
					for (int i = topNumberOfApps - 1; i < this.Applications.Length; ++i)
					{
						sum += this.Applications[i].KeyPressCount + this.Applications[i].MouseClickCount;
					}

					overview._remainderPercentage = Math.Round(100 * sum / totalOperations, 1);
				}
			}

			return overview;
		}

		public DeviceUsageOverview GetDeviceUsageOverview()
		{
			var overview = new DeviceUsageOverview();
			overview.TotalKeypresses = this.Keyboard.TotalKeyPressStatistics.SampleCount;
			overview.TotalMouseClicks = this.Mouse.TotalClickStatistics.SampleCount;
			overview.MeanKeyPressDuration = Math.Round(this.Keyboard.TotalKeyPressStatistics.Mean, 1);
			// Click duration is rounded to a whole number, unlike the one decimal used for key
			// duration.
			overview.MeanMouseClickDuration = Math.Round(this.Mouse.TotalClickStatistics.Mean);
			return overview;
		}


		public void AddDatum(string appName, Key key, DateTime when, TimeSpan duration)
		{
			// The first record is stamped with the current UTC time, not with when.
			if (_firstRecordEnteredOn == DateTime.MinValue)
			{
				_firstRecordEnteredOn = DateTime.UtcNow;
			}
			this.Keyboard.AddDatum(key, when, duration);
			this.Applications.AddDatum(appName, 1, 0);
		}

		public void AddDatum(string appName, MouseButton button, DateTime when, TimeSpan duration)
		{
			if (_firstRecordEnteredOn == DateTime.MinValue)
			{
				_firstRecordEnteredOn = DateTime.UtcNow;
			}
			this.Mouse.AddDatum(button, when, duration);
			this.Applications.AddDatum(appName, 0, 1);
		}

		private Guid _id = Guid.NewGuid();
		private string _name = Environment.MachineName;
		private ApplicationStatistics _applications = new ApplicationStatistics();
		private MouseStatistics _mouse = new MouseStatistics();
		private KeyboardStatistics _keyboard = new KeyboardStatistics();
		DateTime _firstRecordEnteredOn = DateTime.MinValue;
	}
}
