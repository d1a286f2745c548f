using System;
using System.Configuration;
using System.IO;
using System.Xml;

namespace RSIWarrior.Common
{
	/// <summary>
	/// Reads and writes the settings of an XML file in the form
	/// &lt;configuration&gt;&lt;appSettings&gt;&lt;add key="..." value="..."/&gt;&lt;/appSettings&gt;&lt;/configuration&gt;.
	/// The file lies in the user's application data folder when it is user specific, and else
	/// in the folder of this library.
	/// </summary>
	public class BaseConfiguration
	{
		private		string		_fileName;

		public BaseConfiguration(string fileName, bool userSpecific)
		{
			string		folder	= userSpecific
				? Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)
				: Path.GetDirectoryName(typeof(BaseConfiguration).Assembly.Location);
			_fileName			= Path.Combine(folder, fileName);
		}

		/// <summary>
		/// Reads the file on every call, so a value edited after start-up is seen. Throws
		/// ConfigurationException when the file or the key is missing.
		/// </summary>
		protected string ReadSetting(string name)
		{
			XmlElement		setting	= FindSetting(LoadSettings(), name);
			if(setting == null)
				throw new ConfigurationErrorsException(string.Format("Setting {0} not found", name), _fileName, 0);
			return setting.GetAttribute("value");
		}

		/// <summary>
		/// Sets or adds the key and saves the file, creating it when it is missing.
		/// </summary>
		protected void WriteSetting(string name, string value)
		{
			XmlDocument		document	= LoadSettings();
			XmlElement		setting		= FindSetting(document, name);
			if(setting == null)
			{
				setting					= document.CreateElement("add");
				setting.SetAttribute("key", name);
				document.DocumentElement["appSettings"].AppendChild(setting);
			}
			setting.SetAttribute("value", value);
			document.Save(_fileName);
		}

		private XmlDocument LoadSettings()
		{
			XmlDocument		document	= new XmlDocument();
			if(File.Exists(_fileName))
				document.Load(_fileName);
			else
				document.LoadXml("<configuration><appSettings/></configuration>");
			return document;
		}

		private static XmlElement FindSetting(XmlDocument document, string name)
		{
			foreach(XmlElement setting in document.SelectNodes("/configuration/appSettings/add"))
				if(setting.GetAttribute("key") == name)
					return setting;
			return null;
		}
	}
}
