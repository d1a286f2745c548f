using System.Diagnostics;
using System.IO;

namespace RSIWarrior.Common
{
	/// <summary>
	/// Plays a stretch by starting the suite's player program from this library's folder, with
	/// the stretch's ID as its one argument. It does not wait for the player to end.
	/// </summary>
	public class OutOfProcessStretchPlayer : IStretchPlayer
	{
		public void PlayStretch(Stretch stretch)
		{
			ProcessStartInfo	startInfo	= new ProcessStartInfo(
				Path.Combine(Configuration.Instance.ApplicationExecutablePath, Configuration.Instance.PlayerExecutableName),
				stretch.ID.ToString());
			startInfo.UseShellExecute		= false;
			Process.Start(startInfo).Dispose();
		}
	}
}
