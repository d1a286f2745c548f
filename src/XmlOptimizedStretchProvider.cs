using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace RSIWarrior.Common
{
	/// <summary>
	/// Serves the stretches of stretches.xml in the data folder. The file is parsed once, on
	/// first use, and its stretches are kept by ID. File names in it are relative to the data
	/// folder and are handed on as full paths.
	/// </summary>
	public class XmlOptimizedStretchProvider : IStretchProvider
	{
		private		Dictionary<int,Stretch>		_stretches;

		public Stretch LoadStretch(int stretchID)
		{
			// Throws KeyNotFoundException for an ID the file does not hold.
			return Stretches[stretchID];
		}

		public int CountStretches()
		{
			return Stretches.Count;
		}

		public Stretch[] LoadStretches()
		{
			return SystemTool.CollectionToArray(Stretches.Values);
		}

		private Dictionary<int,Stretch> Stretches
		{
			get
			{
				lock(this)
				{
					if(_stretches == null)
						_stretches	= ParseStretches(Configuration.Instance.DataPath);
					return _stretches;
				}
			}
		}

		private static Dictionary<int,Stretch> ParseStretches(string dataPath)
		{
			XmlDocument					document	= new XmlDocument();
			document.Load(Path.Combine(dataPath, "stretches.xml"));
			Dictionary<int,Stretch>		stretches	= new Dictionary<int,Stretch>();
			foreach(XmlElement element in document.SelectNodes("/stretches/stretch"))
			{
				List<StretchStep>		steps		= new List<StretchStep>();
				foreach(XmlElement step in element.SelectNodes("step"))
					steps.Add(new StretchStep(new GlobalString(step.InnerText),
						Path.Combine(dataPath, step.GetAttribute("media"))));
				Stretch					stretch		= new Stretch(
					int.Parse(element.GetAttribute("id")),
					(StretchCategory) Enum.Parse(typeof(StretchCategory), element.GetAttribute("category")),
					Path.Combine(dataPath, element.GetAttribute("preview")),
					steps.ToArray());
				stretches.Add(stretch.ID, stretch);
			}
			return stretches;
		}
	}
}
