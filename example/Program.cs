// The library's one short example: records some activity, prints its overviews, saves and loads
// it, reads a setting, lists the neck stretches and plays the first of them.
using System;
using RSIWarrior.Common;

namespace RSIWarrior.Example
{
	public class Program
	{
		public static void Main()
		{
			// Seven records over three applications: editor.exe gets three key presses and one
			// click, browser.exe one of each, and terminal.exe one key press.
			MachineStatistics	stats	= new MachineStatistics();
			DateTime			now		= DateTime.Now;
			stats.AddDatum("editor.exe", Key.H, now, TimeSpan.FromMilliseconds(90));
			stats.AddDatum("editor.exe", Key.I, now, TimeSpan.FromMilliseconds(110));
			stats.AddDatum("editor.exe", Key.Enter, now, TimeSpan.FromMilliseconds(130));
			stats.AddDatum("editor.exe", MouseButton.Left, now, TimeSpan.FromMilliseconds(150));
			stats.AddDatum("browser.exe", Key.Space, now, TimeSpan.FromMilliseconds(80));
			stats.AddDatum("browser.exe", MouseButton.Left, now, TimeSpan.FromMilliseconds(120));
			stats.AddDatum("terminal.exe", Key.Tab, now, TimeSpan.FromMilliseconds(100));

			DeviceUsageOverview	devices	= stats.GetDeviceUsageOverview();
			// For these records the key presses average (90 + 110 + 130 + 80 + 100) / 5 = 102 ms
			// and the two clicks average (150 + 120) / 2 = 135 ms.
			Console.WriteLine("Key presses: {0}, mean {1} ms; mouse clicks: {2}, mean {3} ms",
				devices.TotalKeypresses, devices.MeanKeyPressDuration, devices.TotalMouseClicks, devices.MeanMouseClickDuration);
			// Going by the tests' figures, with two slots and three applications only editor.exe
			// is listed, at 4 of 7 uses or 57.1%, and the last slot becomes the remainder.
			ApplicationUsageOverview	apps	= stats.GetApplicationUsageOverview(2);
			foreach(ApplicationUsageAnalysis.Item item in apps.Items)
				Console.WriteLine("{0}: {1:0.0}%", item.Name, item.Percentage);
			// This value is printed without a format, so it shows all its digits; here that is 3
			// of 7 uses, about 42.857%.
			Console.WriteLine("other applications: {0}%", apps.RemainderPercentage);

			IStatisticsPersistor	persistor	= new DataFileStatisticsPersistor();
			persistor.PersistMachineStatistics(stats);
			// The loaded copy should show the same 5 key presses and 2 mouse clicks as the one
			// just saved.
			MachineStatistics		loaded		= persistor.RetrieveMachineStatistics();
			Console.WriteLine("Saved and loaded back: {0} key presses, {1} mouse clicks",
				loaded.GetDeviceUsageOverview().TotalKeypresses, loaded.GetDeviceUsageOverview().TotalMouseClicks);

			Console.WriteLine("Minimum interval between stretches: {0}", Configuration.Instance.RSIPreventionMinimumStretchInterval);
			StretchManager		manager		= new StretchManager();
			Stretch[]			stretches	= manager.GetStretchesByCategory(StretchCategory.Neck);
			foreach(Stretch stretch in stretches)
				Console.WriteLine("Neck stretch {0}, {1} steps", stretch.ID, stretch.Steps.Length);
			// Indexing the array throws IndexOutOfRangeException when the category has no
			// stretches. The tests show that PlayStretch throws RSIWarriorException naming the ID
			// when the player program is missing.
			manager.PlayStretch(stretches[0]);
		}
	}
}
