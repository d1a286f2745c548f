using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Resources;
using System.Windows.Forms;

namespace RSIWarrior.Common
{
	/// <summary>
	/// This class handles saving and loading the 
	/// machine statistics to and from a data file
	/// in the user's application data folder.
	/// </summary>
	public class DataFileStatisticsPersistor : IStatisticsPersistor
	{
		/// <summary>
		/// Serializes under a lock on this instance so concurrent saves do not interleave writes to
		/// the one data file.
		/// </summary>
		public void PersistMachineStatistics(MachineStatistics stats)
		{
			lock(this)
			{
				Stream				stream		= null;
				try
				{

					// OpenOrCreate does not truncate, so a shorter payload leaves old bytes past
					// its end in the file.
					stream	= File.Open(GetDataFileName(), FileMode.OpenOrCreate);
					BinaryFormatter	formatter	= new BinaryFormatter();
					formatter.Serialize(stream, stats);
				}
				finally
				{
					if(stream != null)
						stream.Close();
				}
			}
		}

		/// <summary>
		/// Always returns an instance: a fresh MachineStatistics when the file is absent or could
		/// not be read.
		/// </summary>
		public MachineStatistics RetrieveMachineStatistics()
		{
			MachineStatistics		stats	= null;
			lock(this)
			{
				Stream				stream	= null;
				try
				{
					if(File.Exists(GetDataFileName()))
					{
						stream				= File.Open(GetDataFileName(), FileMode.Open);
						BinaryFormatter	formatter	= new BinaryFormatter();
						stats				= (MachineStatistics) formatter.Deserialize(stream);
					}
				}
				catch(Exception ex) when(ex is IOException || ex is SerializationException)
				{
					// On an IOException or a damaged file the file is closed and then deleted so
					// the next load starts empty; a failed delete is ignored.
					try
					{	// destroy the file if we throw.
						if(stream != null)
						{
							stream.Close();
							stream = null;
						}
						File.Delete(GetDataFileName());
					}
					catch{}
				}
				finally
				{
					if(stream != null)
						stream.Close();
					if(stats == null)
						stats = new MachineStatistics();
				}
			}
			return stats;
		}
		protected virtual string GetDataFileName()
		{
			// Builds the path from the application data folder, the separator and the configured
			// file name.
			return string.Format
				("{0}{1}{2}", 
					Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
					Path.DirectorySeparatorChar,
					Configuration.Instance.StatisticsFilename);
		}
	}
}
