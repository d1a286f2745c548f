/*
 * Tests the statistics data file round trip and SystemTool's helpers. A subclass points the
 * persistor at a new temporary file so the real data file is left alone. The test checks that a
 * missing file gives empty statistics and that saved figures come back. It also checks that an
 * unreadable file gives empty statistics and is deleted.
 */
using System;
using System.IO;
using RSIWarrior.Common;
using Xunit;

namespace RSIWarrior.Common.Tests
{
	public class PersistorAndSystemToolTests
	{
		private class TemporaryFilePersistor : DataFileStatisticsPersistor
		{
			/// <summary>
			/// A new GUID for each instance keeps runs from sharing a file; the file itself is not
			/// created here.
			/// </summary>
			public readonly string	FileName	= Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".dat");

			protected override string GetDataFileName()
			{
				return FileName;
			}
		}

		[Fact]
		public void PersistorSavesAndLoadsBackAndStartsFreshWithoutAFile()
		{
			TemporaryFilePersistor	persistor	= new TemporaryFilePersistor();
			try
			{
				Assert.Equal(0u, persistor.RetrieveMachineStatistics().GetDeviceUsageOverview().TotalKeypresses);

				MachineStatistics	saved	= new MachineStatistics();
				saved.AddDatum("editor.exe", Key.Q, DateTime.Now, TimeSpan.FromMilliseconds(120));
				saved.AddDatum("editor.exe", MouseButton.Left, DateTime.Now, TimeSpan.FromMilliseconds(90));
				persistor.PersistMachineStatistics(saved);
				MachineStatistics	loaded	= persistor.RetrieveMachineStatistics();

				Assert.Equal(saved.ID, loaded.ID);
				Assert.Equal(saved.FirstRecordEnteredOn, loaded.FirstRecordEnteredOn);
				Assert.Equal(120, loaded.Keyboard.GetSingleKeyStatistics(Key.Q).Mean);
				Assert.Equal(90, loaded.GetDeviceUsageOverview().MeanMouseClickDuration);
				Assert.Equal(1, loaded.Applications[0].MouseClickCount);

				// Overwrites the file with bytes that are not saved statistics; retrieving must
				// then start fresh and remove the file.
				File.WriteAllBytes(persistor.FileName, new byte[] { 0, 1, 0, 0 });
				Assert.Equal(0u, persistor.RetrieveMachineStatistics().GetDeviceUsageOverview().TotalKeypresses);
				Assert.False(File.Exists(persistor.FileName));
			}
			finally
			{
				// Runs even when an assertion fails; File.Delete does not throw when the file is
				// already gone.
				File.Delete(persistor.FileName);
			}
		}

		[Fact]
		public void SystemToolNamesProductsAndFormatsNumbers()
		{
			Assert.Equal("Windows Notepad", SystemTool.GetProductName("/apps/notepad.exe"));
			Assert.Equal("Common", SystemTool.GetProductName(typeof(SystemTool).Assembly.Location));
			// With no file at the path, the name falls back to the file name.
			Assert.Equal("missing.exe", SystemTool.GetProductName("/no/such/folder/missing.exe"));
			// Only the major and minor parts are kept, and a one-part version is returned
			// unchanged.
			Assert.Equal("3.1", SystemTool.GetVersionStringFromFullVersion("3.1.4.1"));
			Assert.Equal("7", SystemTool.GetVersionStringFromFullVersion("7"));
			// DoubleToString rounds to a whole number, so 12.6 gives 13.
			Assert.Equal("13", SystemTool.DoubleToString(12.6));
		}
	}
}
