/*
 * Checks Configuration.Instance against the config.xml beside the library. The test confirms the
 * built-in values, then sets two properties and reads the file to see that they are saved at once.
 * Last, it edits the file directly to see that the new value is read on the next access.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using RSIWarrior.Common;
using Xunit;

namespace RSIWarrior.Common.Tests
{
	/// <summary>
	/// Configuration.Instance reads the config.xml that this project copies beside the library;
	/// the other tests only read settings it leaves at their built-in values.
	/// </summary>
	public class ConfigurationTests
	{
		/// <summary>
		/// Reads a key's value straight from the file, without going through Configuration.
		/// SingleOrDefault returns null when the key is missing and throws when the key appears
		/// more than once.
		/// </summary>
		private static string SettingInFile(string path, string key)
		{
			return XDocument.Load(path).Descendants("add")
				.Where(setting => (string) setting.Attribute("key") == key)
				.Select(setting => (string) setting.Attribute("value")).SingleOrDefault();
		}

		[Fact]
		public void SettingsAreReadFromAndWrittenToConfigXml()
		{
			Configuration	config	= Configuration.Instance;
			string			path	= Path.Combine(config.ApplicationExecutablePath, "config.xml");

			Assert.Equal(TimeSpan.FromMilliseconds(1500), config.MouseStoppedInterval);
			Assert.Equal(Configuration.StrainGuardType.Recovery, config.DefaultStrainGuardMode);
			Assert.True(config.DefaultAutoClickEnabled);
			Assert.Equal(50, config.DefaultAutoClickRadius);
			Assert.Equal(TimeSpan.FromMilliseconds(1000), config.MouseMacroSleepInterval);
			// This setting is checked in the file itself rather than through a property.
			Assert.Equal("False", SettingInFile(path, "ShowErgoWizard"));

			config.AutoClickRadius	= 70;
			config.StrainGuardMode	= Configuration.StrainGuardType.BadRSI;
			Assert.Equal("70", SettingInFile(path, "AutoClickRadius"));
			Assert.Equal("BadRSI", SettingInFile(path, "StrainGuardMode"));

			Assert.Equal(TimeSpan.FromMinutes(15), config.ErgoReminderSleepTime);
			// This replaces every value="15" in the file, so it assumes that only this setting
			// holds 15. The next read then gives 25 minutes without any reload.
			File.WriteAllText(path, File.ReadAllText(path).Replace("value=\"15\"", "value=\"25\""));
			Assert.Equal(TimeSpan.FromMinutes(25), config.ErgoReminderSleepTime);
		}
	}
}
