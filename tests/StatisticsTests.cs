/*
 * Tests the figures that MachineStatistics builds and the running Statistics class, using small
 * sets whose results can be worked out by hand. RecordUses records one 100 ms press of key A per
 * use, so each application's usage equals its count.
 */
using System;
using RSIWarrior.Common;
using Xunit;

namespace RSIWarrior.Common.Tests
{
	public class StatisticsTests
	{
		/// <summary>
		/// A fixed local time that falls on a Monday, so the week-day figures land on Monday.
		/// </summary>
		private static readonly DateTime	Monday	= new DateTime(2026, 12, 7, 10, 0, 0, DateTimeKind.Local);

		/// <summary>
		/// Takes name and count pairs. For example ("a", 2, "b", 1) records two presses for a and
		/// then one for b. A count that is not an int throws InvalidCastException.
		/// </summary>
		private static MachineStatistics RecordUses(params object[] appAndCount)
		{
			MachineStatistics	stats	= new MachineStatistics();
			for(int x = 0; x < appAndCount.Length; x += 2)
				for(int y = 0; y < (int) appAndCount[x + 1]; y++)
					stats.AddDatum((string) appAndCount[x], Key.A, Monday, TimeSpan.FromMilliseconds(100));
			return stats;
		}

		[Fact]
		public void RecordingActivityGivesDeviceTotalsMeansAndApplicationCounts()
		{
			MachineStatistics	stats	= new MachineStatistics();
			stats.AddDatum("editor.exe", Key.A, Monday, TimeSpan.FromMilliseconds(100));
			stats.AddDatum("editor.exe", Key.B, Monday, TimeSpan.FromMilliseconds(125));
			stats.AddDatum("browser.exe", MouseButton.Left, Monday, TimeSpan.FromMilliseconds(150));
			stats.AddDatum("browser.exe", MouseButton.Right, Monday, TimeSpan.FromMilliseconds(170));

			DeviceUsageOverview	overview	= stats.GetDeviceUsageOverview();
			Assert.Equal(2u, overview.TotalKeypresses);
			// (100 + 125) / 2 = 112.5 ms; the two clicks give (150 + 170) / 2 = 160 ms.
			Assert.Equal(112.5, overview.MeanKeyPressDuration);
			Assert.Equal(2u, overview.TotalMouseClicks);
			Assert.Equal(160, overview.MeanMouseClickDuration);
			Assert.Equal(2, stats.Applications.Length);
			// Both applications have usage 2, so editor.exe stays first because it was seen first.
			Assert.Equal("editor.exe", stats.Applications[0].Name);
			Assert.Equal(2, stats.Applications[0].KeyPressCount);
			Assert.Equal(0, stats.Applications[0].MouseClickCount);
			Assert.Equal(2, stats.Applications[1].MouseClickCount);
		}

		[Fact]
		public void ApplicationUsageOverviewListsTheTopApplicationsAndTheRemainder()
		{
			// Recorded least used first, so the overview depends on the records coming most used first.
			MachineStatistics			stats		= RecordUses("shell.exe", 1, "mail.exe", 1, "browser.exe", 3, "editor.exe", 5);
			// Total use is 10: editor.exe's 5 is 50% and browser.exe's 3 is 30%. With 3 slots and
			// 4 applications only 2 are listed. The third slot becomes the remainder, shell.exe 1
			// + mail.exe 1 = 20%.
			ApplicationUsageOverview	overview	= stats.GetApplicationUsageOverview(3);

			Assert.Equal(new[] { "editor.exe", "browser.exe" }, Array.ConvertAll(overview.Items, item => item.Name));
			Assert.Equal(50.0, overview.Items[0].Percentage);
			Assert.Equal(30.0, overview.Items[1].Percentage);
			Assert.Equal(20.0, overview.RemainderPercentage);
		}

		[Fact]
		public void ApplicationUsageOverviewGivesTheLastSlotToTheLastApplicationWhenAllFit()
		{
			ApplicationUsageOverview	overview	= RecordUses("editor.exe", 2, "browser.exe", 1).GetApplicationUsageOverview(2);

			Assert.Equal(2, overview.Items.Length);
			Assert.Equal("browser.exe", overview.Items[1].Name);
			// 1 of 3 uses is 33.33...%. Because the exact value 33.3 is expected, the overview
			// must round percentages to one decimal.
			Assert.Equal(33.3, overview.Items[1].Percentage);
			Assert.Equal(0.0, overview.RemainderPercentage);
			// With no applications the list is empty rather than holding a remainder item.
			Assert.Empty(new MachineStatistics().GetApplicationUsageOverview(2).Items);
		}

		[Fact]
		public void KeyboardStatisticsAnalyseKeysWeekDaysAndDays()
		{
			MachineStatistics	stats	= new MachineStatistics();
			// This press is recorded first but on the later day, so the daily list below proves
			// days come in date order, not in recording order.
			stats.AddDatum("editor.exe", Key.A, Monday.AddDays(7), TimeSpan.FromMilliseconds(400));
			stats.AddDatum("editor.exe", Key.A, Monday, TimeSpan.FromMilliseconds(100));
			stats.AddDatum("editor.exe", Key.A, Monday, TimeSpan.FromMilliseconds(300));
			stats.AddDatum("editor.exe", Key.B, Monday, TimeSpan.FromMilliseconds(200));
			KeyboardStatistics	keyboard	= stats.Keyboard;

			KeyboardAnalysis	analysis	= keyboard.GetKeyboardAnalysis();
			Assert.Equal(4u, analysis.TotalKeyPresses);
			KeyboardAnalysis.KeyAnalysis	keyA	= analysis.Key[(int) Key.A];
			Assert.Equal(Key.A, keyA.Key);
			Assert.Equal(3u, keyA.TotalPressed);
			// Key A's three presses give (400 + 100 + 300) / 3 = 266.67 ms, with a minimum of 100
			// and a maximum of 400.
			Assert.Equal(800.0 / 3, keyA.AveragePressedDuration, 9);
			Assert.Equal(100, keyA.MinPressedDuration);
			Assert.Equal(400, keyA.MaxPressedDuration);

			Statistics[]		weekDays	= keyboard.GetWeekDayKeyPressStatistics();
			// The two Mondays count once each, and the mean is of presses per day: 3 and 1 average
			// to 2.
			Assert.Equal(2u, weekDays[(int) DayOfWeek.Monday].SampleCount);
			Assert.Equal(2.0, weekDays[(int) DayOfWeek.Monday].Mean);
			Assert.Equal(0u, weekDays[(int) DayOfWeek.Sunday].SampleCount);

			Statistics[]		days		= keyboard.GetAllDailyKeyPressStatistics();
			Assert.Equal(new[] { 3u, 1u }, Array.ConvertAll(days, day => day.SampleCount));
			Assert.Equal(200, keyboard.GetSingleKeyStatistics(Key.B).Mean);
		}

		[Fact]
		public void StatisticsFiguresOnKnownDataAndNaNWithout()
		{
			Statistics	stats	= new Statistics();
			foreach(double value in new double[] { 2, 4, 4, 4, 5, 5, 7, 9 })
				stats.AddDatum(value);

			// Mean 40 / 8 = 5; the squared deviations sum to 9 + 1 + 1 + 1 + 0 + 0 + 4 + 16 = 32,
			// and the sample variance divides that by n - 1 = 7.
			Assert.Equal(8u, stats.SampleCount);
			Assert.Equal(5.0, stats.Mean, 12);
			Assert.Equal(32.0 / 7, stats.SampleVariance, 12);
			Assert.Equal(Math.Sqrt(32.0 / 7), stats.SampleStandardDeviation, 12);
			// The harmonic mean is 8 over the sum of reciprocals, with 4 counted three times and 5
			// twice.
			Assert.Equal(8 / (1 / 2.0 + 3 / 4.0 + 2 / 5.0 + 1 / 7.0 + 1 / 9.0), stats.HarmonicMean, 12);
			Assert.Equal(2.0, stats.Minimum);
			Assert.Equal(9.0, stats.Maximum);

			// With no data every figure is NaN: HarmonicMean is 0 / 0, and Minimum and Maximum
			// start as NaN.
			Statistics	empty	= new Statistics();
			Assert.Equal(0u, empty.SampleCount);
			foreach(double figure in new[] { empty.Mean, empty.SampleVariance, empty.SampleStandardDeviation, empty.HarmonicMean, empty.Minimum, empty.Maximum })
				Assert.True(double.IsNaN(figure));
			// DoubleToString passes NaN through as NaN's own text.
			Assert.Equal(double.NaN.ToString(), SystemTool.DoubleToString(empty.Mean));
		}
	}
}
